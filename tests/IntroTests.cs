/*
 * Drives a new game's intro through simulated time and checks what is active at each moment. It
 * covers the narration and camera hand-offs, the first-play start of the music and the started
 * flag, how a player whose hasStarted is already set gets past the intro, and the fade of the
 * leftover menu music. Each timed check brackets the expected moment with two runs, one landing
 * just before it and one just after.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Game
{
    [Fact]
    public void TheIntroNarratesThenSwitchesCamerasAtFortyAndFortyFiveSeconds()
    {
        NewGame();
        Assert.Equal("(narration 1)", Subtitle);
        // 39.8 s stops just short of the 40 s switch, and the following 0.3 s takes the clock to
        // 40.1 s, just past it.
        Host.Run(39.8f);
        Assert.False(Get("IntroCam2").activeSelf);
        Host.Run(0.3f);
        Assert.True(Get("IntroCam2").activeSelf);
        Assert.True(Get("IntroTitle").activeSelf);
        Assert.False(Get("IntroCam").activeSelf);
        // Five more seconds bring the clock to 45.1 s, past the second switch from the intro
        // cameras to SubCam.
        Host.Run(5);
        Assert.False(Get("IntroCam2").activeSelf);
        Assert.True(Get("SubCam").activeSelf);
    }

    [Fact]
    public void AFirstPlayStartsTheMusicAndCountsAsStartedWhenTheIntroAudioEnds()
    {
        NewGame();
        Assert.True(Get<fadestart>("FPSCamera").enabled);
        // At 44 s the started flag and the music must both still be off.
        Host.Run(44);
        Assert.False(Get<HasStarted>("Scripts").hasStarted);
        Assert.False(Get("GameMusic").activeSelf);
        // 1.1 more seconds reach 45.1 s, when the first play is expected to have been marked as
        // started.
        Host.Run(1.1f);
        Assert.True(Get<HasStarted>("Scripts").hasStarted);
        Assert.True(Get("GameMusic").activeSelf);
        Assert.Null(Get<CheckIfPlayedFirst>("IntroAudio"));
        // 19.8 s and then 0.3 s bracket a 20 s wait before GameMusic actually plays.
        Host.Run(19.8f);
        Assert.False(Get("GameMusic").audio.isPlaying);
        Host.Run(0.3f);
        Assert.True(Get("GameMusic").audio.isPlaying);
    }

    [Fact]
    public void AReturningPlayerSkipsTheIntroAndTheStartFadeAndGetsTheMilestonesAgain()
    {
        Menu();
        // Setting hasStarted and a count of 6 before New makes the game start as for a returning
        // player with six relics, so Battery2, the six-relic state, must show at once.
        Get<HasStarted>("Scripts").hasStarted = true;
        Get<Gems>("Scripts").count = 6;
        Send("NewGame", "New");
        Host.Step();
        Assert.Null(GameObject.Find("IntroCam"));
        Assert.Null(GameObject.Find("IntroText"));
        Assert.False(Get<fadestart>("FPSCamera").enabled);
        Assert.True(Get("GameMusic").activeSelf);
        Assert.True(Get("Battery2").activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheLeftoverMenuMusicFadesOutOverFourSeconds()
    {
        NewGame();
        Host.Run(2);
        // Two seconds into a four-second fade the volume should be near 0.5, and the range allows
        // for step size.
        Assert.InRange(Get("MenuMusicTail").audio.volume, 0.4f, 0.6f);
        Host.Run(2.2f);
        // At 4.2 s the fade is over and the volume is exactly zero.
        Assert.Equal(0, Get("MenuMusicTail").audio.volume);
    }
}
