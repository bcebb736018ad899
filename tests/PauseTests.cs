/*
 * Covers the pause menu opened with P. Time and audio halt while it is open, Y writes savegame.txt
 * into the data folder, X goes back to a fresh menu and B quits. Each way out restores timeScale
 * to 1.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Game
{
    [Fact]
    public void PauseStopsTimeAndSoundAndYSaves()
    {
        NewGame();
        Host.Press("P");
        Assert.True(Get("PauseMenu").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        // The timer's seconds do not change over 3 s while timeScale is 0.
        int seconds = Get<TimerCam>("Timer").seconds;
        Host.Run(3);
        Assert.Equal(seconds, Get<TimerCam>("Timer").seconds);
        Host.Press("Y");
        Assert.Equal("Saved", Get<UILabel>("SaveCaption").text);
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(data, "savegame.txt")));
        Host.Press("P");
        Assert.False(Get("PauseMenu").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        // Opening the menu again resets the caption from "Saved" to "Y = SAVE".
        Host.Press("P");
        Assert.Equal("Y = SAVE", Get<UILabel>("SaveCaption").text);
        NoErrors();
    }

    [Fact]
    public void XGoesBackToAFreshMenu()
    {
        NewGame();
        Send("Gem1", "Pick");
        Host.Press("P");
        Host.Press("X");
        Host.Step();
        Assert.NotNull(GameObject.Find("NewGame"));
        Assert.Equal(1, Time.timeScale);
        // The picked-up gem is reset to a count of 0, and exactly one Scripts object exists, so
        // returning to the menu does not duplicate the carried-over Scripts.
        Assert.Equal(0, Get<Gems>("Scripts").count);
        Assert.Single(Host.Objects, g => g.name == "Scripts");
    }

    [Fact]
    public void BQuits()
    {
        NewGame();
        Host.Press("P");
        Host.Press("B");
        Assert.True(Host.quit);
        Assert.Equal(1, Time.timeScale);
    }
}
