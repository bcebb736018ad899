/*
 * Follows relics from pickup to pedestal. Each pickup updates the count, hides the gem and its
 * fog, saves, fades, filters, relabels and narrates. The tests also cover milestone effects at
 * three, five, six, seven and eight relics, the music fade, pedestals, the stairs and the pillar.
 * The counts and flags are kept in Gems on Scripts, and later checks read them to decide what
 * appears.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RelicTests : Game
{
    /// <summary>
    /// Sends Pick to Gem1 up to Gem upTo in order. An upTo below 1 picks none.
    /// </summary>
    static void PickAll(int upTo)
    {
        for (int n = 1; n <= upTo; n++) Send("Gem" + n, "Pick");
    }

    [Fact]
    public void APickUpCountsHidesSavesFadesFiltersAndNarrates()
    {
        NewGame();
        Host.Run(5);
        Send("Gem1", "Pick");
        Assert.Equal(1, Get<Gems>("Scripts").count);
        Assert.False(Get("Gem1").renderer.enabled);
        Assert.False(Get("Gem1").collider.enabled);
        Assert.False(Get("Gem1Fog").activeSelf);
        // Each pickup saves at once, so the file already holds gem1=True.
        Assert.Contains("gem1=True", File.ReadAllText(Path.Combine(data, "savegame.txt")));
        Assert.True(Get<FadeCam>("FPSCamera").enabled);
        Assert.True(Get<TvFilters_TV_Artefact>("FPSCamera").enabled);
        Assert.Equal("Relics: 1 of 8 obtained.", Get<UILabel>("Relics").text);
        Host.Run(2);
        Assert.Equal("(narration 11)", Subtitle);
        // The TV filter is still on at 11.8 s and off at 12.1 s after the pickup, so it lasts
        // about 12 s.
        Host.Run(9.8f);
        Assert.True(Get<TvFilters_TV_Artefact>("FPSCamera").enabled);
        Host.Run(0.3f);
        Assert.False(Get<TvFilters_TV_Artefact>("FPSCamera").enabled);
        NoErrors();
    }

    [Fact]
    public void ALaterPickUpReplaysTheFade()
    {
        NewGame();
        Send("Gem1", "Pick");
        Host.Run(3);
        // After 3 s the fade's alpha has reached 0, and the next pickup restarts it near 1,
        // compared to one decimal.
        Assert.Equal(0, Get<FadeCam>("FPSCamera").alpha);
        Send("Gem2", "Pick");
        Assert.Equal(1, Get<FadeCam>("FPSCamera").alpha, 1);
    }

    [Fact]
    public void MilestonesAtThreeFiveSixSevenAndEightRelics()
    {
        NewGame();
        Host.Run(5);
        PickAll(3);
        Assert.Equal("(narration 40)", Subtitle);
        Assert.True(Get<NarWithoutGems>("After3Gems").got);
        Assert.False(Get<NarWithoutGems>("LeaveTownnotallgems").got);
        Send("Gem4", "Pick");
        Send("Gem5", "Pick");
        Assert.True(Get<NarWithoutGems>("LeaveTownnotallgems").got);
        Send("Gem6", "Pick");
        // The Battery objects move down one per milestone: six shows Battery2, seven swaps it for
        // Battery1, and eight shows Battery0.
        Assert.True(Get("Battery2").activeSelf);
        Assert.False(Get("Battery3").activeSelf);
        Send("Gem7", "Pick");
        Assert.True(Get("Battery1").activeSelf);
        Assert.False(Get("Battery2").activeSelf);
        Assert.True(Get<NarWithoutGems>("Stairswithoutgems").got);
        Send("Gem8", "Pick");
        Assert.True(Get("Battery0").activeSelf);
        Assert.True(Get<Gems>("Scripts").allGems);
        NoErrors();
    }

    [Fact]
    public void TheMusicFadesOutAndInOverTime()
    {
        NewGame();
        Get("GameMusic").SetActive(true);
        Host.Step();
        Send("Gem1", "fadeOut");
        Assert.True(Get("GameMusic").audio.volume > 0.9f);
        Host.Run(9.5f);
        // After 9.5 s of fadeOut the volume sits between 0.09 and 0.1, near its floor.
        Assert.InRange(Get("GameMusic").audio.volume, 0.09f, 0.1f);
        Send("Gem1", "fadeIn");
        Host.Run(1);
        // One second of fadeIn adds at most 0.01, so the fade back up is slow.
        Assert.InRange(Get("GameMusic").audio.volume, 0.1f, 0.11f);
    }

    [Fact]
    public void ARelicTakenBeforeStaysHiddenWhenTheLevelStarts()
    {
        Menu();
        // Setting gem4 before New marks Gem4 as taken, so it starts hidden while Gem5 stays
        // visible.
        Get<Gems>("Scripts").gem4 = true;
        Send("NewGame", "New");
        Host.Step();
        Assert.False(Get("Gem4").renderer.enabled);
        Assert.True(Get("Gem5").renderer.enabled);
    }

    [Fact]
    public void APedestalTakesOnlyItsOwnRelicAndOnlyOnceItIsHeld()
    {
        NewGame();
        // A pedestal does nothing before its relic is held, and holding another relic (Gem2) does
        // not count for Pedestal1.
        Send("Pedestal1", "Touch");
        Assert.False(Get("PlacedRelic1").activeSelf);
        Send("Gem2", "Pick");
        Send("Pedestal1", "Touch");
        Assert.False(Get("PlacedRelic1").activeSelf);
        Send("Gem1", "Pick");
        Send("Pedestal1", "Touch");
        Assert.True(Get("PlacedRelic1").activeSelf);
        Assert.True(Get<Gems>("Scripts").gem1p);
        Assert.False(Get("Pedestal1").collider.enabled);
        Assert.False(Get("PedestalText1").activeSelf);
        // With one pedestal filled, the stairs do not move.
        Assert.False(Get("Step1").animation.isPlaying);
    }

    [Fact]
    public void TheStairsRiseWhenTheLastRelicIsPlacedAndAreBackAfterALoad()
    {
        NewGame();
        Host.Run(5);
        PickAll(8);
        Host.Run(5);
        // Filling the eighth pedestal starts Step1 at once, while StairsSound waits about half a
        // second.
        for (int n = 1; n <= 8; n++) Send("Pedestal" + n, "Touch");
        Assert.True(Get("Step1").animation.isPlaying);
        Assert.False(Get("StairsSound").activeSelf);
        Host.Run(0.5f);
        Assert.True(Get("StairsSound").activeSelf);
        Assert.Equal("(narration 30)", Subtitle);

        // Saving, restarting and loading must bring back the risen stairs and the placed relics.
        Send("Scripts", "Save");
        Restart();
        Send("LoadButton", "Load");
        Host.Step();
        Assert.True(Get("Step3").animation.isPlaying);
        Assert.True(Get("PlacedRelic8").activeSelf);
    }

    [Fact]
    public void ThePillarRisesOnlyWithAllRelics()
    {
        NewGame();
        PickAll(7);
        Send("Pillar", "CheckGems");
        Assert.False(Get("PillarStep1").animation.isPlaying);
        Send("Gem8", "Pick");
        Send("Pillar", "CheckGems");
        Assert.True(Get("PillarStep1").animation.isPlaying);
    }
}
