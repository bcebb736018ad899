/*
 * Builds the four levels in code and registers them with Host: Register pairs each level number
 * with its builder, and each builder creates its level's objects. The builders share a few small
 * helpers: Make creates, parents, tags and activates an object; At places it; Sound gives it an
 * AudioSource with a silent clip; Label gives it a UILabel; Narration gives it a NarrativeTrigger.
 * Each builder then wires the objects into each other's public fields. Several objects are created
 * inactive or have components disabled, so that the scripts given them can switch them on later.
 * In BuildGame the order of creation is kept on purpose: some objects come first and others last.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's levels, built in code as the scenes would hold them: objects with the scripts of
/// src/, and the names, tags and inspector values that the scripts look up. Subtitles and clips
/// are blank placeholders with names.
/// </summary>
public static class Levels
{
    /// <summary>
    /// The level numbers that PlayLevel.level and Host take; Program starts at Warning, the menu
    /// and the inside door lead to Game, and the game's door leads to Inside.
    /// </summary>
    public const int Warning = 0, Menu = 1, Game = 2, Inside = 3;

    /// <summary>
    /// Has to run before Host.Start, because Host can only build a level number that has been
    /// registered here; Program calls the two in that order.
    /// </summary>
    public static void Register()
    {
        Host.RegisterLevel(Warning, BuildWarning);
        Host.RegisterLevel(Menu, BuildMenu);
        Host.RegisterLevel(Game, BuildGame);
        Host.RegisterLevel(Inside, BuildInside);
    }

    /// <summary>
    /// The components are given to the constructor, so they are all on the object before SetActive,
    /// and an object created inactive still carries them. A null parent leaves the object at the
    /// root.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true, string tag = "Untagged", params Type[] components)
    {
        var g = new GameObject(name, components) { tag = tag };
        g.transform.parent = parent;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Sets the world position, not the local one, even for a child; returning the same object lets
    /// calls nest inside Make and Label calls.
    /// </summary>
    static GameObject At(GameObject g, float x, float y, float z)
    {
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// A silent mono clip at 44100 Hz whose sample count is seconds times 44100, truncated: 0.2 s
    /// gives 8820 samples and 120 s gives 5292000.
    /// </summary>
    static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    /// <summary>
    /// Each call makes a fresh clip, so two objects given the same clip name still get separate
    /// clips; by default the source neither plays on awake nor loops.
    /// </summary>
    static AudioSource Sound(GameObject g, string clip, float seconds, bool playOnAwake = false, bool loop = false)
    {
        var source = g.AddComponent<AudioSource>();
        source.clip = Clip(clip, seconds);
        source.playOnAwake = playOnAwake;
        source.loop = loop;
        return source;
    }

    /// <summary>
    /// Always untagged. Because the UILabel stub prints only while its object is active, a label
    /// created inactive, or under an inactive parent, prints nothing until it is shown.
    /// </summary>
    static GameObject Label(string name, string text, Transform parent = null, bool active = true)
    {
        GameObject g = Make(name, parent, active, "Untagged", typeof(UILabel));
        g.GetComponent<UILabel>().text = text;
        return g;
    }

    /// <summary>
    /// The track is an index into NarrativeManager's subtitles and playedTrack arrays, which are
    /// built in BuildMenu with 70 entries each, so tracks have to stay between 0 and 69.
    /// </summary>
    static NarrativeTrigger Narration(GameObject g, int track, bool moreSub = false, int subNum = 0)
    {
        var n = g.AddComponent<NarrativeTrigger>();
        n.track = track;
        n.moreSub = moreSub;
        n.subNum = subNum;
        return n;
    }

    /// <summary>
    /// The camera and the text start inactive, and the same two objects go to both Warning and
    /// WARningor.
    /// </summary>
    static void BuildWarning()
    {
        GameObject cam = Make("WarningCam", null, false, "Untagged", typeof(Camera));
        GameObject ui = Label("WarningText", "(warning: flashing images)", null, false);
        var warning = Make("Warning").AddComponent<Warning>();
        warning.cam = cam;
        warning.ui = ui;
        var warningOr = Make("WARningor").AddComponent<WARningor>();
        warningOr.cam = cam;
        warningOr.ui = ui;
    }

    /// <summary>
    /// The menu level also builds Scripts, Narrative, UIRoot and UIRootSubtitles, each carrying
    /// DontDestroy; the game level uses them by name and does not build them itself.
    /// </summary>
    static void BuildMenu()
    {
        // Tagged MainCamera, and later handed to FOVSave as camera1, so a field of view setting
        // changes this camera.
        GameObject menuCamera = Make("MenuCamera", null, true, "MainCamera", typeof(Camera), typeof(Bloom), typeof(BloomAndLensFlares), typeof(SunShafts), typeof(Unlockmouse));
        // Starts inactive. The three sliders below are its children, so they are hidden with it.
        GameObject options = Label("OptionsPanel", "(options: music, sound, field of view, bloom, sun shafts)", null, false);
        options.AddComponent<Options>();
        GameObject credits = Label("CreditsPanel", "(credits)", null, false);
        GameObject musicSlider = Make("MusicSlider", options.transform, true, "Untagged", typeof(UpdateMusic));
        GameObject soundSlider = Make("SoundSlider", options.transform, true, "Untagged", typeof(UpdateSound));
        GameObject fovSlider = Make("FOVSlider", options.transform, true, "Untagged", typeof(UpdateFOV));

        // All of these go on one object because Saveload.Save and Load reach the others through
        // SendMessage on their own object. A script moved off "Scripts" would be left out of
        // saving and loading.
        GameObject scripts = Make("Scripts", null, true, "Untagged", typeof(Gems), typeof(Saveload), typeof(NarrRem), typeof(LocalsRem),
            typeof(HasStarted), typeof(PlayerPosition), typeof(UpdateTime), typeof(VolumeSave), typeof(FOVSave), typeof(PlayLevel),
            typeof(CheckIfExist2), typeof(DontDestroy));
        // The starting outside position (0, 1, 0) is the same as the Player's start in BuildGame.
        scripts.GetComponent<PlayerPosition>().playerPositionOutside = new Vector3(0, 1, 0);
        var volume = scripts.GetComponent<VolumeSave>();
        // A chained assignment: the music, sound and voice volumes all start at 1.
        volume.musicVol = volume.soundVol = volume.voiceVol = 1;
        volume.musicObjectGet = musicSlider;
        volume.soundObjectGet = soundSlider;
        var fov = scripts.GetComponent<FOVSave>();
        fov.camera1 = menuCamera;
        fov.fovObjectGet = fovSlider;
        // Saveload.Load ends by sending PlayGame to this object, so this value decides which level
        // a load opens.
        scripts.GetComponent<PlayLevel>().level = Game;

        var narrative = Make("Narrative", null, true, "Untagged", typeof(DontDestroy)).AddComponent<NarrativeManager>();
        narrative.gameObject.AddComponent<AudioSource>();
        narrative.time = 4;
        // Entry i reads "(narration i)". Saveload holds only line1 to line65, while these arrays
        // hold 70 entries; the tracks used in this file run from 1 to 50.
        narrative.subtitles = new string[70];
        for (int i = 0; i < narrative.subtitles.Length; i++) narrative.subtitles[i] = "(narration " + i + ")";
        // All entries start false, so at first no track counts as heard.
        narrative.playedTrack = new bool[70];

        GameObject uiRoot = Make("UIRoot", null, true, "Untagged", typeof(DontDestroy));
        var battery = uiRoot.AddComponent<UpdateBattery>();
        // Only the empty battery label starts active; the other three start hidden.
        battery.battery3 = Label("Battery3", "Battery: empty", uiRoot.transform);
        battery.battery2 = Label("Battery2", "Battery: one bar", uiRoot.transform, false);
        battery.battery1 = Label("Battery1", "Battery: two bars", uiRoot.transform, false);
        battery.battery0 = Label("Battery0", "Battery: full", uiRoot.transform, false);

        GameObject subtitlesRoot = Make("UIRootSubtitles", null, true, "Untagged", typeof(DontDestroy));
        // Starts as one space rather than empty, so the stub prints the label once with blank
        // text.
        Label("Subtitles", " ", subtitlesRoot.transform);
        // The backing texture starts disabled.
        Make("SubBack", subtitlesRoot.transform, true, "Untagged", typeof(UITexture)).GetComponent<UITexture>().enabled = false;

        // The menu music plays on awake and loops. The click neither plays on awake nor loops, and
        // the voice plays once on awake.
        Sound(Make("MenuMusic", null, true, "Music", typeof(ChangeMusicVolume)), "menu theme", 120, true, true);
        Sound(Make("MenuClick", null, true, "SFX", typeof(ChangeSFXVolume)), "click", 1);
        Sound(Make("MenuVoice", null, true, "Untagged", typeof(ChangeVoiceVolume)), "menu voice", 10, true);

        // New Game carries its own PlayLevel, set to Game, separate from the one on Scripts.
        Make("NewGame", null, true, "Untagged", typeof(NewGame), typeof(PlayLevel)).GetComponent<PlayLevel>().level = Game;
        Make("LoadButton", null, true, "Untagged", typeof(LoadButton)).GetComponent<LoadButton>().scripts = scripts;
        // OpenOptions and DoCredits both receive the options and credits panels, and both panels
        // start inactive.
        var openOptions = Make("OpenOptions").AddComponent<OpenOptions>();
        openOptions.options = options;
        openOptions.credits = credits;
        var doCredits = Make("DoCredits").AddComponent<DoCredits>();
        doCredits.credits = credits;
        doCredits.options = options;
        Make("Quit", null, true, "Untagged", typeof(Quit));
        // Help and Helper share an object; Helper's text is a label that starts active.
        var help = Make("Help", null, true, "Untagged", typeof(Help), typeof(Helper)).GetComponent<Helper>();
        help.text = Label("HelpText", "(help: pick a button)");
        var video = Make("IntroVideo").AddComponent<Playvideo>();
        // The title label starts inactive.
        video.text = Label("MenuTitle", "(title)", null, false);
    }

    static void BuildGame()
    {
        // First, so that the held narration, time and position are back before the rest starts.
        Make("Linknarrrem", null, true, "Untagged", typeof(Linknarrrem));
        // The play time lives on the object named "Timer", which UpdateTime reads and sets by
        // name, so that name has to stay.
        Make("UpdateTimer", null, true, "Untagged", typeof(UpdateTimer));
        Make("Timer", null, true, "Untagged", typeof(TimerCam));

        // Tagged Player, placed at (0, 1, 0). Program's enter, look and get commands find "Player"
        // and "FPSCamera" by these exact names.
        GameObject player = At(Make("Player", null, true, "Player", typeof(Collider), typeof(vp_FPController), typeof(UpdatePosition), typeof(Inventory)), 0, 1, 0);
        // A child of the player, placed at world height 1.6, which is 0.6 above the player. At the
        // end of its long argument list it carries the camera scripts that the fades, PickUpGem,
        // ActivateStairs, IncreaseFrost and the endings are given.
        GameObject cam = At(Make("FPSCamera", player.transform, true, "MainCamera", typeof(Camera), typeof(Animation), typeof(FadeCam), typeof(fadeCamLocal),
            typeof(fadeend), typeof(fadestart), typeof(TvFilters_TV_Artefact), typeof(TvFilters_TV_Videoflip), typeof(FrostEffect), typeof(ScreenOverlay),
            typeof(vp_FPCamera), typeof(UpdateSoundFOV), typeof(TurnOnGlassLens), typeof(RandomFrameVCR), typeof(Flashlight)), 0, 1.6f, 0);
        // The camera's own AudioSource, holding a clip named "snap".
        Sound(cam, "snap", 1);
        cam.GetComponent<RandomFrameVCR>().sound = Clip("tape noise", 1);
        // A chained assignment that disables FadeCam, fadeCamLocal and fadeend. A fade covers only
        // while enabled, and enabling one starts it, so these wait until a script turns them on.
        // fadestart stays enabled and runs its fade-in from the start.
        cam.GetComponent<FadeCam>().enabled = cam.GetComponent<fadeCamLocal>().enabled = cam.GetComponent<fadeend>().enabled = false;
        // The TV filters and the screen overlay also start off.
        cam.GetComponent<TvFilters_TV_Artefact>().enabled = cam.GetComponent<TvFilters_TV_Videoflip>().enabled = cam.GetComponent<ScreenOverlay>().enabled = false;

        GameObject hud = Make("HUD");
        Label("Itemslbl", " ", hud.transform);
        Label("Relics", " ", hud.transform).AddComponent<HowManyRelic>();
        Label("FPSLabel", " ", hud.transform).AddComponent<FPS>();
        // Starts inactive as a child of HUD.
        GameObject pauseMenu = Make("PauseMenu", hud.transform, false);
        var pause = hud.AddComponent<MakePause>();
        pause.pauseMenu = pauseMenu;
        // A chained assignment: the one SaveCaption label becomes both MakePause.save and
        // PauseMenu.save. It is a child of the inactive pause menu, so it prints nothing until the
        // menu is shown.
        pause.save = pauseMenu.AddComponent<PauseMenu>().save = Label("SaveCaption", "Y = SAVE", pauseMenu.transform);

        // The intro: its camera and narration, the first text, and the music that follows it.
        GameObject music = Make("GameMusic", null, false, "Music", typeof(ChangeMusicVolume), typeof(DelayMusic));
        Sound(music, "game theme", 180, false, true);
        GameObject introCam = Make("IntroCam", null, true, "Untagged", typeof(Camera));
        // The intro camera plays narration track 1.
        Narration(introCam, 1);
        introCam.AddComponent<Ondestroy>().musicManager = music;
        GameObject introText = Label("IntroText", "(the story so far)");
        var begin = Make("Begin").AddComponent<Begin>();
        begin.oldCam = introCam;
        // IntroCam2, IntroTitle and SubCam start inactive; the logo starts active.
        begin.newCam = Make("IntroCam2", null, false, "Untagged", typeof(Camera));
        begin.newUI = Label("IntroTitle", "(title card)", null, false);
        begin.subcam = Make("SubCam", null, false, "Untagged", typeof(Camera));
        begin.logo = Make("Logo");
        GameObject introAudio = Make("IntroAudio", null, true, "Untagged", typeof(CheckIfPlayedFirst));
        // The intro clip lasts 45 s and plays once on awake.
        Sound(introAudio, "intro", 45, true);
        introAudio.GetComponent<CheckIfPlayedFirst>().music = music;
        // A second "menu theme" clip that plays on awake without looping, on an object that
        // carries h.
        Sound(Make("MenuMusicTail", null, true, "Untagged", typeof(h)), "menu theme", 120, true);

        // The eight relics, their pedestals and the stairs.
        GameObject[] steps = new GameObject[3];
        // Step i goes to (0, i, 60 + i), so the three steps climb from (0, 0, 60) to (0, 2, 62).
        // Every pedestal and CheckPlacedLeave share these same three objects.
        for (int i = 0; i < 3; i++) steps[i] = At(Make("Step" + (i + 1), null, true, "Untagged", typeof(Animation)), 0, i, 60 + i);
        // Created inactive: its stairs clip plays on awake, and its narration is track 30.
        GameObject stairsSound = Make("StairsSound", null, false);
        Sound(stairsSound, "stairs", 5, true);
        Narration(stairsSound, 30);
        // For Gem3, for example: the gem and its fog are both at (30, 1, 20), its narration is
        // track 13, and its pedestal is at (9, 1, 50), with its placed relic hidden at (9, 1.5,
        // 50).
        for (int n = 1; n <= 8; n++)
        {
            GameObject gem = At(Make("Gem" + n, null, true, "Untagged", typeof(Collider), typeof(Renderer)), n * 10, 1, 20);
            Sound(gem, "pick up", 2);
            Narration(gem, 10 + n);
            var pick = gem.AddComponent<PickUpGem>();
            // whichGem repeats the object's own name, and whichGemNum runs from 1 to 8, matching
            // gem1 to gem8 in Saveload.
            pick.whichGem = "Gem" + n;
            pick.whichGemNum = n;
            pick.playerCam = cam;
            pick.fog = At(Make("Gem" + n + "Fog", null, true, "Untagged", typeof(Renderer)), n * 10, 1, 20);

            GameObject pedestal = At(Make("Pedestal" + n, null, true, "Untagged", typeof(Collider)), n * 3, 1, 50);
            var stairs = pedestal.AddComponent<ActivateStairs>();
            stairs.relic = At(Make("PlacedRelic" + n, null, false, "Untagged", typeof(Renderer)), n * 3, 1.5f, 50);
            // Each pedestal gets its own text label, and these labels start active.
            stairs.text = Label("PedestalText" + n, "(an empty pedestal)");
            stairs.step1 = steps[0];
            stairs.step2 = steps[1];
            stairs.step3 = steps[2];
            stairs.playerCam = cam;
            stairs.stairssound = stairsSound;
            stairs.soundOpen = Clip("open", 1);
            // Sets only this pedestal's own flag by name, so Pedestal4 gets whatGem4 = true and
            // its other flags keep their defaults. If ActivateStairs had no field by that name,
            // GetField would return null and SetValue would throw NullReferenceException.
            typeof(ActivateStairs).GetField("whatGem" + n).SetValue(stairs, true);
        }
        // Shares the stairs sound and the three steps with every pedestal.
        var leave = Make("StairsCheck").AddComponent<CheckPlacedLeave>();
        leave.stairssound = stairsSound;
        leave.step1 = steps[0];
        leave.step2 = steps[1];
        leave.step3 = steps[2];
        var pillar = Make("Pillar").AddComponent<ActivatePillar>();
        // The pillar's steps are separate objects from the stairs' steps, and all three stay at
        // the origin.
        pillar.step1 = Make("PillarStep1", null, true, "Untagged", typeof(Animation));
        pillar.step2 = Make("PillarStep2", null, true, "Untagged", typeof(Animation));
        pillar.step3 = Make("PillarStep3", null, true, "Untagged", typeof(Animation));

        // Narration in the world.
        Narration(At(Make("NarrTrigger", null, true, "Untagged", typeof(Collider)), 0, 1, 10), 2, true, 3);
        // The "Statue" tag is the one that StatueLook names in thisTag; the collider radius is set
        // to 1.
        At(Make("Statue", null, true, "Statue", typeof(Collider), typeof(Renderer)), 0, 1, 30).collider.radius = 1;
        var look = Make("StatueLook").AddComponent<NarrativeLookAt>();
        look.thisTag = "Statue";
        look.track = 5;
        // At (-10, 1, 0). Its PlayLevel leads to Inside with narration track 6; DoorOut in Inside
        // leads back to Game with track 7.
        GameObject door = At(Make("Door", null, true, "Untagged", typeof(Collider), typeof(PlayLevel)), -10, 1, 0);
        door.GetComponent<PlayLevel>().level = Inside;
        door.AddComponent<NarrativeDoor>().track = 6;
        string[] withoutGems = { "After3Gems", "LeaveTownnotallgems", "Stairswithoutgems" };
        for (int i = 0; i < 3; i++)
        {
            // These three triggers sit at z 40, 45 and 50. Their track pairs are 40 and 41, then
            // 42 and 43, then 44 and 45, so the next free tracks are 46 and 47.
            var without = At(Make(withoutGems[i], null, true, "Untagged", typeof(Collider)), 0, 1, 40 + i * 5).AddComponent<NarWithoutGems>();
            without.trackhas = 40 + i * 2;
            without.tracknot = 41 + i * 2;
        }
        GameObject outside = Make("OutsideTooLong");
        // maxTime is 300, and the narration on the same object is track 46.
        outside.AddComponent<OutsideTooLong>().maxTime = 300;
        Narration(outside, 46);
        GameObject frost = Make("Frost");
        var increaseFrost = frost.AddComponent<IncreaseFrost>();
        increaseFrost.playerCam = cam;
        // rate is 0.01. The frost works through the player camera, which carries FrostEffect, and
        // its narration is track 47.
        increaseFrost.rate = 0.01f;
        Narration(frost, 47);

        // Location names.
        for (int n = 1; n <= 2; n++)
        {
            var local = At(Make("Local" + n), n * 20, 1, 0).AddComponent<DissapearOnDistance>();
            local.target = player.transform;
            local.localT = local.transform;
            local.distance = 3;
            local.localNum = n;
            // The label is a child of the Local object, but At gives it a world position.
            // FollowCam is given the player camera.
            local.local = At(Label("LocalName" + n, "(location " + n + ")", local.transform), n * 20, 3, 0);
            local.local.AddComponent<FollowCam>().cam = cam.transform;
        }
        var randomLocal = Make("RandomLocals").AddComponent<RanomLocal>();
        // localPop is 4, and the four labels start inactive.
        randomLocal.localPop = 4;
        randomLocal.locals = new GameObject[4];
        for (int i = 0; i < 4; i++) randomLocal.locals[i] = Label("RandomLocal" + i, "(a place " + i + ")", null, false);

        // Things to read, turn, look through, touch and click.
        var paper = At(Make("Paper", null, true, "Untagged", typeof(Renderer), typeof(EnableriftRead)), 5, 1, 5).AddComponent<Read>();
        // A child of the camera, placed at world (0, 1.6, 0.5), which is 0.5 in front of the
        // camera's starting spot.
        paper.paperPos = At(Make("PaperPos", cam.transform), 0, 1.6f, 0.5f);
        // A separate marker at the paper's starting spot, so originalPos does not move when the
        // paper does.
        paper.originalPos = At(Make("PaperRest"), 5, 1, 5).transform;
        var portal = At(Make("Portal", null, true, "Untagged", typeof(Collider)), 0, 1, 85).AddComponent<Narrative>();
        portal.text = "(a strange light)";
        portal.secs = 3;
        portal.click = Clip("click", 0.2f);
        portal.doSnap = portal.doAnotherScript = true;
        portal.sendMessage = "Move";
        // The portal is at (0, 1, 85) and newPlayerPos is (0, 1, 90), 5 further along. sendMessage
        // names the message "Move".
        portal.newPlayerPos = new Vector3(0, 1, 90);
        // canMove is set to true, so Inspect may turn the vase.
        Make("Vase", null, true, "Untagged", typeof(Collider), typeof(Renderer), typeof(Inspect), typeof(InspectNew)).GetComponent<InspectNew>().canMove = true;
        // Tagged Secret, with its renderer disabled so that it starts hidden.
        Make("SecretWriting", null, true, "Secret", typeof(Renderer)).renderer.enabled = false;
        // The cliff sits at height -5, and Cut's newPosition is (0, 1, 0), the player's start.
        At(Make("Cliff", null, true, "Untagged", typeof(Collider), typeof(Cut)), 0, -5, 80).GetComponent<Cut>().newPosition = new Vector3(0, 1, 0);
        var musicZone = At(Make("MusicZone", null, true, "Untagged", typeof(Collider)), 0, 1, 70).AddComponent<MusicTrigger>();
        // The same GameMusic object that the intro scripts receive, together with a 150 s town
        // theme clip.
        musicZone.music = music;
        musicZone.musicClips = Clip("town theme", 150);
        var fire = At(Make("Campfire", null, true, "Untagged", typeof(Collider)), 10, 0, 10).AddComponent<LightFire>();
        // The fire and its sound both start inactive; the crackle plays on awake and loops.
        fire.fire = Make("Fire", null, false, "Untagged", typeof(Renderer));
        fire.fireSound = Make("FireSound", null, false);
        Sound(fire.fireSound, "crackle", 10, true, true);
        Make("Rock", null, true, "Untagged", typeof(Collider), typeof(Renderer), typeof(DestroyOnClick));
        Make("FlyCam", null, true, "Untagged", typeof(FlyThrough));
        Make("Static", null, true, "Untagged", typeof(Renderer), typeof(RandomBlack), typeof(IfNearStatic));
        Make("Water", null, true, "Untagged", typeof(Renderer), typeof(UVScroller_water));

        // The two endings.
        var end = At(Make("EndTrigger", null, true, "Untagged", typeof(Collider)), 0, 1, 100).AddComponent<TriggerEnd>();
        end.player = player;
        end.camera1 = cam;
        // EndCam starts inactive while EndCam3 starts active. EndSound starts inactive and plays
        // its 40 s clip on awake.
        end.camera2 = Make("EndCam", null, false, "Untagged", typeof(Camera));
        end.camera3 = Make("EndCam3", null, true, "Untagged", typeof(Camera));
        end.sound = Make("EndSound", null, false);
        Sound(end.sound, "ending", 40, true);
        end.peter = Make("Peter", null, true, "Untagged", typeof(MoveAround));
        // greyCam plays narration track 50.
        Narration(Make("greyCam", null, true, "Untagged", typeof(Camera)), 50);
        // The second ending is at (0, 1, -100), opposite the first at (0, 1, 100), and its camera
        // and its 20 s sound start inactive.
        var endOr = At(Make("EndTriggerOR", null, true, "Untagged", typeof(Collider)), 0, 1, -100).AddComponent<TriggerEndOR>();
        endOr.player = player;
        endOr.camera2 = Make("EndCamOR", null, false, "Untagged", typeof(Camera));
        endOr.sound = Make("EndSoundOR", null, false);
        Sound(endOr.sound, "other ending", 20, true);

        // Last, so that the scripts that a returning player's start reaches have started first.
        var ifStart = Make("IfStart").AddComponent<IfStart>();
        // IfStart receives the intro camera and text as well as the player.
        ifStart.firstCam = introCam;
        ifStart.firstText = introText;
        ifStart.player = player;
        var updateStarted = Make("UpdateStarted").AddComponent<UpdateStarted>();
        // fadestart sits on this camera, and UpdateStarted turns it off for a returning player.
        updateStarted.cam = cam;
        updateStarted.player = player;
    }

    /// <summary>The place behind the door: the way back out.</summary>
    static void BuildInside()
    {
        // A smaller player than the one in the game level: it has no UpdatePosition or Inventory,
        // and its camera has no fades or effects.
        GameObject player = At(Make("Player", null, true, "Player", typeof(Collider), typeof(vp_FPController)), 0, 1, 0);
        At(Make("FPSCamera", player.transform, true, "MainCamera", typeof(Camera), typeof(vp_FPCamera), typeof(UpdateSoundFOV)), 0, 1.6f, 0);
        // At (0, 1, -3), with narration track 7.
        GameObject door = At(Make("DoorOut", null, true, "Untagged", typeof(Collider), typeof(PlayLevel)), 0, 1, -3);
        door.GetComponent<PlayLevel>().level = Game;
        door.AddComponent<NarrativeDoor>().track = 7;
    }
}
