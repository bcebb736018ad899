/*
 * Checks that a saved game comes back after a restart: relics, pedestals, passed locations, played
 * narration, player position, the timer and the skipped intro. It also checks that Load with
 * nothing saved leaves the menu as it is, and how the timer carries over.
 */
using UnityEngine;
using Xunit;

public class SaveLoadTests : Game
{
    [Fact]
    public void ASavedGameComesBackAfterARestart()
    {
        NewGame();
        Host.Run(5);
        // Entering the trigger plays track 3, later read as played. The player then passes Local1
        // at (20,1,0) and ends at (7,1,7).
        Enter("NarrTrigger");
        Send("Gem1", "Pick");
        Send("Gem2", "Pick");
        Send("Pedestal2", "Touch");
        Host.Run(14);
        Get("Player").transform.position = new Vector3(20, 1, 0);
        Host.Run(1);
        Get("Player").transform.position = new Vector3(7, 1, 7);
        // 5 + 14 + 1 + 50 = 70 s, which the loaded timer must show as 1 minute 10 seconds.
        Host.Run(50);
        Assert.True(Get<HasStarted>("Scripts").hasStarted);
        Send("Scripts", "Save");

        Restart();
        Send("LoadButton", "Load");
        Host.Step();
        Assert.Equal("Relics: 2 of 8 obtained.", Get<UILabel>("Relics").text);
        Assert.False(Get("Gem1").renderer.enabled);
        Assert.False(Get("Gem2").collider.enabled);
        Assert.True(Get("Gem3").renderer.enabled);
        Assert.True(Get("PlacedRelic2").activeSelf);
        Assert.False(Get("Pedestal2").collider.enabled);
        Assert.Null(Host.Find("Local1"));
        Assert.Null(Host.Find("LocalName1"));
        Assert.True(Get("LocalName2").activeSelf);
        Assert.True(Get<NarrativeManager>("Narrative").playedTrack[3]);
        Assert.Equal(new Vector3(7, 1, 7), Get("Player").transform.position);
        Assert.Equal(1, Get<TimerCam>("Timer").minutes);
        Assert.Equal(10, Get<TimerCam>("Timer").seconds);
        Assert.Null(GameObject.Find("IntroCam"));
        Assert.False(Get<fadestart>("FPSCamera").enabled);
        Enter("NarrTrigger");
        // The trigger's track is marked as played after loading, so entering it again shows only a
        // single space.
        Assert.Equal(" ", Subtitle);
        NoErrors();
    }

    [Fact]
    public void LoadWithNoSavedGameStaysInTheMenu()
    {
        Menu();
        Send("LoadButton", "Load");
        Host.Step();
        // NewGame still being found shows the menu was not left.
        Assert.NotNull(GameObject.Find("NewGame"));
    }

    [Fact]
    public void TheTimerCarriesSecondsIntoMinutesAndMinutesIntoHours()
    {
        NewGame();
        TimerCam timer = Get<TimerCam>("Timer");
        // 59:58 plus 2.1 s rolls seconds into minutes and minutes into hours, giving 1:00:00.
        timer.minutes = 59;
        timer.seconds = 58;
        Host.Run(2.1f);
        Assert.Equal(1, timer.hours);
        Assert.Equal(0, timer.minutes);
        Assert.Equal(0, timer.seconds);
    }
}
