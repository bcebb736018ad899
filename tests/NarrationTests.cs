/*
 * Checks how narration lines reach the subtitle: triggers that play a line and its follow-ons
 * once, queuing while a line plays, lines that depend on a relic, a look-at check with a distance
 * limit, timed frost and outdoor lines, doors, and item text. Most tests first run 5 s so the
 * opening line has ended and the manager is free before the event under test.
 */
using UnityEngine;
using Xunit;

public class NarrationTests : Game
{
    /// <summary>
    /// Looks up the NarrativeManager on Narrative again on each read.
    /// </summary>
    static NarrativeManager Manager => Get<NarrativeManager>("Narrative");

    [Fact]
    public void ATriggerShowsItsLineAndTheFollowingOnesOnceThenClears()
    {
        NewGame();
        Host.Run(5);
        Enter("NarrTrigger");
        Assert.Equal("(narration 2)", Subtitle);
        Assert.True(Get<UITexture>("SubBack").enabled);
        // The trigger's collider is switched off, so the same line cannot fire twice.
        Assert.False(Get("NarrTrigger").collider.enabled);
        Host.Run(4);
        Assert.Equal("(narration 3)", Subtitle);
        Host.Run(4);
        Assert.Equal("(narration 4)", Subtitle);
        Host.Run(5);
        Assert.Equal(" ", Subtitle);
        Assert.False(Get<UITexture>("SubBack").enabled);
        Assert.True(Manager.playedTrack[2] && Manager.playedTrack[4]);
        Assert.True(Get<NarrRem>("Scripts").line4);
        NoErrors();
    }

    [Fact]
    public void WhilePlayingATrackIsOnlyQueuedAndAPlayedTrackDoesNotReplay()
    {
        NewGame();
        Enter("NarrTrigger");
        Assert.Equal("(narration 1)", Subtitle);
        Assert.Equal(2, Manager.nextTrack);
        Assert.True(Get("NarrTrigger").collider.enabled);
        Host.Run(5);
        // IntroCam's track has already played, so triggering it again leaves playing false.
        Send("IntroCam", "Trigger");
        Assert.False(Manager.playing);
    }

    [Fact]
    public void ARelicMilestoneNarratesWithOrWithoutTheRelic()
    {
        NewGame();
        Host.Run(5);
        Enter("Stairswithoutgems");
        Assert.Equal("(narration 45)", Subtitle);
        Assert.True(Get("Stairswithoutgems").collider.enabled);
        Host.Run(5);
        Get<NarWithoutGems>("Stairswithoutgems").SendMessage("Got");
        Enter("Stairswithoutgems");
        Assert.Equal("(narration 44)", Subtitle);
        Assert.False(Get("Stairswithoutgems").collider.enabled);
        NoErrors();
    }

    [Fact]
    public void LookingAtTheStatueWithinRangeNarrates()
    {
        NewGame();
        Host.Run(5);
        // From the start position the statue is out of range and nothing plays. Moving the player
        // to (0,1,10) and looking again brings it within range.
        Host.Find("FPSCamera").transform.LookAt(Get("Statue").transform);
        Host.Step();
        Assert.Equal(" ", Subtitle);
        Get("Player").transform.position = new Vector3(0, 1, 10);
        Host.Find("FPSCamera").transform.LookAt(Get("Statue").transform);
        Host.Step();
        Assert.Equal("(narration 5)", Subtitle);
    }

    [Fact]
    public void StayingOutsideTooLongAndTheGrowingFrostNarrate()
    {
        NewGame();
        Host.Run(58);
        // After 58 s the frost reads 0.58, a rise of 0.01 per second, compared to three decimals.
        Assert.Equal(0.58f, Get<FrostEffect>("FPSCamera").FrostAmount, 3);
        Host.Run(3);
        Assert.Equal(0.6f, Get<FrostEffect>("FPSCamera").FrostAmount);
        Assert.Equal("(narration 47)", Subtitle);
        Host.Run(240);
        Assert.Equal("(narration 46)", Subtitle);
        Assert.Null(GameObject.Find("OutsideTooLong"));
    }

    [Fact]
    public void ADoorLeadsInAndOutAndOutsideThePlayerIsWhereHeLeft()
    {
        NewGame();
        // The player is placed before using Door, so DoorOut must bring the player back to exactly
        // (5,1,5).
        Get("Player").transform.position = new Vector3(5, 1, 5);
        Host.Step();
        Enter("Door");
        Assert.NotNull(GameObject.Find("DoorOut"));
        Assert.Null(GameObject.Find("Gem1"));
        Enter("DoorOut");
        Host.Step();
        Assert.Equal(new Vector3(5, 1, 5), Get("Player").transform.position);
        NoErrors();
    }

    [Fact]
    public void AnItemShowsItsTextForItsSecondsAndSnapsThePlayer()
    {
        NewGame();
        Send("Portal", "DoText");
        Assert.Equal("(a strange light)", Get<UILabel>("Itemslbl").text);
        // DoText moves the player to (0,1,90) and plays the Snap clip on the camera.
        Assert.Equal(new Vector3(0, 1, 90), Get("Player").transform.position);
        Assert.Equal("Snap", Get("FPSCamera").animation.clipName);
        // 3.1 s is past the item's display time, so the label is back to a single space.
        Host.Run(3.1f);
        Assert.Equal(" ", Get<UILabel>("Itemslbl").text);
    }
}
