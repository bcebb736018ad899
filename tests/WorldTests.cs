/*
 * Covers the game world: location names passed for good, random place names, reading papers,
 * dragging objects to turn them, the glass lens, cliff and click triggers, music zones, the free
 * camera, ongoing screen effects and both endings. Many tests place the player directly or set
 * input axes and keys, then step the host to let the scene react.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Game
{
    [Fact]
    public void PassingALocationHidesItsNameForGoodAndFades()
    {
        NewGame();
        // Two steps let the location react to the player at (20,1,1). Its name is then destroyed,
        // local1 is stored, and the location fade starts.
        Get("Player").transform.position = new Vector3(20, 1, 1);
        Host.Step();
        Host.Step();
        Assert.True(Get<Saveload>("Scripts").local1);
        Assert.Null(Host.Find("Local1"));
        Assert.Null(Host.Find("LocalName1"));
        Assert.True(Get<fadeCamLocal>("FPSCamera").enabled);
        // The fade ends at alpha 0 after 3 s. Passing the next location at (40,1,1) restarts it
        // near 1 and stores local2.
        Host.Run(3);
        Assert.Equal(0, Get<fadeCamLocal>("FPSCamera").alpha);
        Get("Player").transform.position = new Vector3(40, 1, 1);
        Host.Step();
        Assert.True(Get<fadeCamLocal>("FPSCamera").alpha > 0.9f);
        Assert.True(Get<Saveload>("Scripts").local2);
        NoErrors();
    }

    [Fact]
    public void ARandomPlaceNameAppearsOnlyAfterUpdateCount()
    {
        NewGame();
        // At 41 s no random name is active. UpdateCount followed by 30 s turns on exactly one, and
        // that one is never locals[0].
        Host.Run(41);
        GameObject[] locals = Get<RanomLocal>("RandomLocals").locals;
        Assert.DoesNotContain(locals, g => g.activeSelf);
        Send("RandomLocals", "UpdateCount");
        Host.Run(30);
        Assert.Single(locals, g => g.activeSelf);
        Assert.False(locals[0].activeSelf);
    }

    [Fact]
    public void APaperIsHeldUntilTheButtonIsLetGo()
    {
        NewGame();
        // Reading holds the paper at PaperPos and zeroes the jump force. Pressing Mouse0 ends
        // reading, restores 0.11, and puts the paper back at (5,1,5).
        Send("Paper", "SwitchRead");
        Host.Step();
        Assert.Equal(0, Get<vp_FPController>("Player").MotorJumpForce);
        Assert.Equal(Get("PaperPos").transform.position, Get("Paper").transform.position);
        Host.Press("Mouse0");
        Host.Step();
        Assert.False(Get<Read>("Paper").reading);
        Assert.Equal(0.11f, Get<vp_FPController>("Player").MotorJumpForce);
        Assert.Equal(new Vector3(5, 1, 5), Get("Paper").transform.position);
    }

    [Fact]
    public void AnObjectTurnsWhileDraggedOnlyWhenItCanMove()
    {
        NewGame();
        // Holding Mouse0 with Mouse X at 1 turns the vase and disables the controller and camera,
        // and letting go enables them again.
        Host.SetAxis("Mouse X", 1);
        Host.SetKey("Mouse0", true);
        Host.Step();
        Assert.NotEqual(Quaternion.identity.w, Get("Vase").transform.rotation.w);
        Assert.False(Get<vp_FPController>("Player").enabled);
        Assert.False(Get<vp_FPCamera>("FPSCamera").enabled);
        Host.SetKey("Mouse0", false);
        Host.Step();
        Assert.True(Get<vp_FPController>("Player").enabled);
        Assert.True(Get<vp_FPCamera>("FPSCamera").enabled);

        Get("Vase").transform.rotation = Quaternion.identity;
        // With canMove false, the same press leaves the rotation untouched.
        Get<InspectNew>("Vase").canMove = false;
        Host.Press("Mouse0");
        Assert.Equal(Quaternion.identity.w, Get("Vase").transform.rotation.w);
        NoErrors();
    }

    [Fact]
    public void TheGlassLensShowsSecretsAndHidesThemAgain()
    {
        NewGame();
        // G switches the overlay and secret writing on with a Snap, and a second press switches
        // both off.
        Host.Press("G");
        Assert.True(Get<ScreenOverlay>("FPSCamera").enabled);
        Assert.True(Get("SecretWriting").renderer.enabled);
        Assert.Equal("Snap", Get("FPSCamera").animation.clipName);
        Host.Press("G");
        Assert.False(Get<ScreenOverlay>("FPSCamera").enabled);
        Assert.False(Get("SecretWriting").renderer.enabled);
    }

    [Fact]
    public void WorldTriggersAndClicksAct()
    {
        NewGame();
        // Entering Cliff from below sends the player back to (0,1,0).
        Get("Player").transform.position = new Vector3(0, -5, 80);
        Enter("Cliff");
        Assert.Equal(new Vector3(0, 1, 0), Get("Player").transform.position);
        Send("Campfire", "FireOn");
        Assert.True(Get("Fire").activeSelf);
        Assert.True(Get("FireSound").audio.isPlaying);
        Assert.False(Get("Campfire").collider.enabled);
        Send("Player", "GetRope");
        Assert.True(Get<Inventory>("Player").gotRope);
        Send("Rock", "OnMouseDown");
        Assert.Null(GameObject.Find("Rock"));
        NoErrors();
    }

    [Fact]
    public void AMusicZoneFadesThePlayingTrackOutThenPlaysItsOwn()
    {
        NewGame();
        AudioSource music = Get("GameMusic").audio;
        music.Play();
        Enter("MusicZone");
        Assert.False(Get("MusicZone").collider.enabled);
        // Halfway through the zone's fade the old clip still plays at about half volume. By 10.2 s
        // the zone's own clip plays at full volume.
        Host.Run(5);
        Assert.InRange(music.volume, 0.4f, 0.6f);
        Assert.Equal("game theme", music.clip.name);
        Host.Run(5.2f);
        Assert.Equal("town theme", music.clip.name);
        Assert.Equal(1, music.volume);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void TheFreeCameraFliesWithTheAxes()
    {
        NewGame();
        Host.SetAxis("Vertical", 1);
        Host.Step();
        // One step with Vertical at 1 moves the fly camera to z 15.
        Assert.Equal(15, Get("FlyCam").transform.position.z);
        Host.SetAxis("Vertical", 0);
        // After turning with Mouse X at 6, moving with Horizontal at 1 brings z below 15.
        Host.SetAxis("Mouse X", 6);
        Host.Step();
        Host.SetAxis("Mouse X", 0);
        Host.SetAxis("Horizontal", 1);
        Host.Step();
        Assert.True(Get("FlyCam").transform.position.z < 15);
    }

    [Fact]
    public void ScreenEffectsRun()
    {
        NewGame();
        Host.Run(1);
        Assert.Equal("20.00", Get<UILabel>("FPSLabel").text);
        // The water offset's x is Time.time × 0.1 × 0.5, so at 1 s it is near 0.05.
        Assert.Equal(Time.time * 0.1f * 0.5f, Get("Water").renderer.material.GetTextureOffset("_MainTex").x, 3);
        // Over 100 steps, Static is hidden on at least one step and not on all, so it flickers.
        int hidden = 0;
        for (int i = 0; i < 100; i++)
        {
            Host.Step();
            if (!Get("Static").renderer.enabled) hidden++;
        }
        Assert.InRange(hidden, 1, 99);
    }

    [Fact]
    public void TheEndingFadesOutSilencesAndReturnsToTheWarning()
    {
        NewGame();
        Host.Run(2);
        Enter("EndTrigger");
        Assert.True(Get<fadeend>("FPSCamera").enabled);
        Assert.False(Get<vp_FPController>("Player").enabled);
        Assert.False(Get("IntroAudio").audio.isPlaying);
        Assert.True(Get("EndSound").audio.isPlaying);
        Host.Run(5);
        Assert.Equal(1, Get<fadeend>("FPSCamera").alpha);
        Assert.False(Get("Player").activeSelf);
        Assert.True(Get("EndCam").activeSelf);
        Host.Run(20.5f);
        Assert.Null(GameObject.Find("HUD"));
        Host.Run(4);
        Assert.Equal("(narration 50)", Subtitle);
        Host.Run(10);
        Assert.NotNull(GameObject.Find("Warning"));
        Assert.Null(GameObject.Find("UIRoot"));
        NoErrors();
    }

    [Fact]
    public void TheOtherEndingReturnsToTheWarningAfterTwentySeconds()
    {
        NewGame();
        Enter("EndTriggerOR");
        Assert.False(Get("Player").activeSelf);
        Assert.True(Get("EndCamOR").activeSelf);
        // 19.8 s and then 0.3 s bracket the 20 s return to the warning, after which Scripts no
        // longer exists.
        Host.Run(19.8f);
        Assert.Null(GameObject.Find("Warning"));
        Host.Run(0.3f);
        Assert.NotNull(GameObject.Find("Warning"));
        Assert.Null(GameObject.Find("Scripts"));
    }
}
