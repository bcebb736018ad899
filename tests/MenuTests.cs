/*
 * Exercises the main menu: starting a game, the Options and Credits panels, the cursor and title,
 * quitting, and the sound, field-of-view, bloom and sun-shaft settings. The settings tests change
 * a value, call Restart and read it again, so they show which values outlive a restart through the
 * Scripts object and VolumeSave.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void NewGameStartsTheGameLevelAndKeepsScriptsAndNarrative()
    {
        NewGame();
        Assert.NotNull(GameObject.Find("Player"));
        // NewGame belongs to the menu, so its absence shows the menu was left, while Scripts and
        // Narrative must carry over into the game level.
        Assert.Null(GameObject.Find("NewGame"));
        Assert.NotNull(GameObject.Find("Scripts"));
        Assert.NotNull(GameObject.Find("Narrative"));
        NoErrors();
    }

    [Fact]
    public void OptionsAndCreditsOpenInTurnAndOpeningOneClosesTheOther()
    {
        Menu();
        Send("OpenOptions", "Open");
        Assert.True(Get("OptionsPanel").activeSelf);
        // Opening credits while options are open must close options, and a second Open on
        // DoCredits toggles credits shut again.
        Send("DoCredits", "Open");
        Assert.True(Get("CreditsPanel").activeSelf);
        Assert.False(Get("OptionsPanel").activeSelf);
        Send("DoCredits", "Open");
        Assert.False(Get("CreditsPanel").activeSelf);
    }

    [Fact]
    public void TheMenuFreesTheCursorShowsTheTitleOnFire1AndQuits()
    {
        Menu();
        Assert.False(Screen.lockCursor);
        Host.Press("Fire1");
        Host.Step();
        Assert.True(Get("MenuTitle").activeSelf);
        Assert.False(Get("IntroVideo").activeSelf);
        // With the mouse at y 200, Help is expected at y 250, so it follows the cursor with a 50
        // unit upward offset.
        Input.mousePosition = new Vector3(100, 200, 0);
        Host.Step();
        Assert.Equal(250, Get("Help").transform.position.y);
        Send("Quit", "QuitGame");
        Assert.True(Host.quit);
    }

    [Fact]
    public void SoundSlidersSetTheVolumesAndARestartKeepsThem()
    {
        Menu();
        Send("OpenOptions", "Open");
        Send("MusicSlider", "OnSliderChange", 0.4f);
        Send("SoundSlider", "OnSliderChange", 0.3f);
        Assert.Equal(0.4f, Get("MenuMusic").audio.volume);
        Assert.Equal(0.3f, Get("MenuClick").audio.volume);
        // MenuVoice stays at 1, so the sound slider sets MenuClick alone and leaves the voice
        // untouched.
        Assert.Equal(1f, Get("MenuVoice").audio.volume);

        Restart();
        // musicVol read back after Restart still holds the slider's 0.4, and both volumes are
        // reapplied from it.
        Assert.Equal(0.4f, Get<VolumeSave>("Scripts").musicVol);
        Assert.Equal(0.4f, Get("MenuMusic").audio.volume);
        Assert.Equal(0.3f, Get("MenuClick").audio.volume);
        NoErrors();
    }

    [Fact]
    public void TheFieldOfViewSliderReachesTheGameCameraAndARestartKeepsIt()
    {
        Menu();
        Send("OpenOptions", "Open");
        Send("FOVSlider", "OnSliderChange", 75);
        Assert.Equal(75, Get("MenuCamera").camera.fieldOfView);

        Restart();
        // No slider change happens after Restart, so the 75 seen in game can only come from the
        // stored value.
        Send("NewGame", "New");
        Host.Step();
        Assert.Equal(75, Get<vp_FPCamera>("FPSCamera").RenderingFieldOfView);
        NoErrors();
    }

    [Fact]
    public void WithNoStoredFieldOfViewTheGameUsesSixty()
    {
        NewGame();
        // 60 is what the game camera gets when no field of view has been stored.
        Assert.Equal(60, Get<vp_FPCamera>("FPSCamera").RenderingFieldOfView);
    }

    [Fact]
    public void BloomAndSunShaftsToggleAndAStoredOffTurnsThemOffOnChange()
    {
        Menu();
        // The first calls turn bloom and sun shafts on. The second SwitchBloom turns both Bloom
        // and BloomAndLensFlares off.
        Send("Scripts", "SwitchBloom");
        Send("Scripts", "SwitchSunShafts");
        Assert.True(Get<Bloom>("MenuCamera").enabled);
        Send("Scripts", "SwitchBloom");
        Assert.False(Get<Bloom>("MenuCamera").enabled);
        Assert.False(Get<BloomAndLensFlares>("MenuCamera").enabled);

        Restart();
        // After Restart, Change applies the stored choices: bloom stored as off stays off, and sun
        // shafts stored as on come back on.
        Send("Scripts", "Change");
        Assert.False(Get<Bloom>("MenuCamera").enabled);
        Assert.True(Get<SunShafts>("MenuCamera").enabled);
    }
}
