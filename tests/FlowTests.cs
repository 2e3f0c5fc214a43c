/*
 * Tests scripted story flow: timed intro and wake-up sequences, end-of-scene events, scene loading
 * and interstitial ads. Each test builds the event objects and switches off whatever the event
 * should switch on. It then advances time with Run and checks frozen or free state, enabled
 * components, the ActiveScene name and the ad unit ids recorded in the static InterstitialAd.shown
 * list.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class FlowTests : Scene
{
    /// <summary>
    /// xUnit runs the constructor before every test, so each test starts with an empty shown list
    /// whatever earlier tests recorded.
    /// </summary>
    public FlowTests() => InterstitialAd.shown.Clear();

    /// <summary>
    /// Ad checks compare the recorded ids against the "interstitial" unit id set here.
    /// </summary>
    protected AdMob_IN Ad()
    {
        var ad = Make<AdMob_IN>();
        ad.adUnitId = "interstitial";
        return ad;
    }

    [Fact]
    public void WakeUp()
    {
        var wake = player.AddComponent<WakeUpPlayer>();
        Fill(wake);
        Frame();
        Assert.True(Frozen);
        Assert.False(cc.enabled);
        // The wake-up holds the player for between 12.9 and 13.05 s. It then frees them at (0.2,
        // 1.08, 0) with a yaw of about 55 and removes itself.
        Run(12.9f);
        Assert.True(Frozen);
        Run(0.15f);
        Assert.True(Free && cc.enabled && Gone(wake));
        Assert.Equal(new Vector3(0.2f, 1.08f, 0), player.transform.position);
        Near(55f, player.transform.eulerAngles.y);
    }

    [Fact]
    public void Scene4Intro()
    {
        var intro = Make<Scene4StartingMove>();
        intro.crouch = Make<Crouch>();
        intro.headbob = Make<Headbobber>();
        intro.footSteps = Make<Footsteps>();
        intro.goNav = Make<GoToNav>();
        intro.goNav.gameObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
        intro.moveOn = Make<BigGuyMoving>();
        // These start off so the test can see them switched on at 11.6 s. Full control, including
        // mob, crouch, headbob, footsteps and icons, returns by 15.1 s.
        intro.anim.enabled = intro.nav.enabled = intro.goNav.enabled = intro.moveOn.enabled = false;
        Frame();
        Assert.False(cc.enabled || mob.enabled || intro.crouch.enabled || icons.activeSelf || intro.footSteps.enabled || intro.headbob.enabled);
        Run(11.6f);
        Assert.True(intro.anim.enabled && intro.nav.enabled && intro.goNav.enabled && intro.moveOn.enabled);
        Assert.False(mob.enabled);
        Run(3.5f);
        Assert.True(cc.enabled && mob.enabled && intro.crouch.enabled && intro.headbob.enabled && intro.footSteps.enabled && icons.activeSelf);
        Assert.Equal(new Vector3(-2.37f, 4.5f, 4.8f), player.transform.position);
    }

    [Fact]
    public void Scene5Wake()
    {
        var eve = Make<Scene5_EveMGR>();
        eve.black.SetActive(false);
        eve.endmess.enabled = false;
        // cc is disabled beforehand, so its return by 3.6 s is done by the event. The player stays
        // frozen through 3.4 s.
        cc.enabled = false;
        Frame();
        Assert.True(Frozen);
        Run(3.4f);
        Assert.True(Frozen);
        Assert.False(cc.enabled);
        Run(0.2f);
        Assert.True(Free && cc.enabled);
        // Pressing 1 freezes the player and hides controls, and 7.5 s later the black screen and
        // end message are shown.
        Press("1");
        Assert.True(Frozen);
        Assert.False(cc.enabled || interact.enabled || icons.activeSelf);
        Run(7.5f);
        Assert.True(eve.black.activeSelf && eve.endmess.enabled);
    }

    [Fact]
    public void Scene4LastEvents()
    {
        var suside = Make<Suside>();
        suside.nextScene.SetActive(false);
        suside.nextScene.AddComponent<S4_SceneChange>().sceneC = Make<ButtonSettings>();
        // xpos = 4 is where the player is placed after the first event, checked as (4, 0, 0).
        suside.xpos = 4;
        var last = Make<S4_LastEve>();
        var last2 = Make<S4_LastEve2>();
        last.susideEve = last2.susideEve = suside;
        last.eventOBJ = last2.eventOBJ = suside.eventOBJ;
        suside.eventOBJ.SetActive(false);
        Frame();
        // S4_LastEve deactivates the player for 2.7 s while eventOBJ and the audio run, then
        // restores the player and stops both.
        Enter(last);
        Assert.True(Frozen && last.eventOBJ.activeSelf && suside.audioSource.isPlaying);
        Assert.False(player.activeSelf || interact.enabled || icons.activeSelf || last.GetComponent<BoxCollider>().enabled);
        Run(2.7f);
        Assert.True(Free && player.activeSelf && interact.enabled && icons.activeSelf);
        Assert.False(suside.eventOBJ.activeSelf || suside.audioSource.isPlaying);
        Assert.Equal(new Vector3(4, 0, 0), player.transform.position);
        // Pressing 9 starts suside's audio again.
        Press("9");
        Assert.True(suside.audioSource.isPlaying);
        Run(2.7f);
        // S4_LastEve2 freezes the player and loads __05Scene between 1.85 and 1.95 s after entry.
        Enter(last2);
        Assert.True(Frozen && last2.eventOBJ.activeSelf);
        Run(1.85f);
        Assert.Equal("__04Scene", ActiveScene);
        Run(0.1f);
        Assert.Equal("__05Scene", ActiveScene);
    }

    [Fact]
    public void Scene4LastTrigger()
    {
        var trigger = Make<S4_lastTrig>();
        trigger.sceneLevel = Make<ButtonSettings>();
        trigger.NextSceneIMG.SetActive(false);
        var keys = Make<Suside>();
        keys.nextScene.SetActive(false);
        Frame();
        // Pressing 0 shows Suside's nextScene within 2 s. The trigger then shows NextSceneIMG at
        // once and loads __05Scene within 0.2 s.
        Press("0");
        Run(2);
        Assert.True(keys.nextScene.activeSelf);
        Enter(trigger);
        Assert.True(trigger.NextSceneIMG.activeSelf);
        Run(0.2f);
        Assert.Equal("__05Scene", ActiveScene);
    }

    [Fact]
    public void Scene3Ending()
    {
        var trigger = Make<Scene3_To_End_Trigger>();
        trigger.foot = Make<FootstepsForMobile>();
        trigger.breath = Make<ShortnessOfbreathForMobile>();
        // The test trigger's event shares this AdMob_IN, so the final Assert.Single shows the
        // second ending adds no further ad.
        var eve = trigger.eve = Make<Scene3__EndingEvent>();
        eve.admob = Ad();
        Off(trigger.blackIMG, trigger.dlight, trigger.eventCam, eve.DeadIMG);
        var test = Make<S3_lastTrigTest>();
        test.eve = Make<Scene3__EndingEvent>();
        test.eve.admob = eve.admob;
        Frame();
        Enter(trigger);
        Assert.True(Frozen && trigger.blackIMG.activeSelf);
        Assert.False(icons.activeSelf || trigger.foot.enabled || trigger.breath.enabled || trigger.GetComponent<BoxCollider>().enabled);
        Run(1.2f);
        Assert.False(trigger.blackIMG.activeSelf || player.activeSelf || trigger.hideEnemy.activeSelf);
        Assert.True(trigger.dlight.activeSelf && trigger.eventCam.activeSelf);
        // Timeline from entry: blackout at once, the event camera and light by 1.2 s, audio by
        // 12.55 s, DeadIMG by 14.15 s and the ad by 14.25 s.
        Run(11.35f);
        Assert.True(eve.GetComponent<AudioSource>().isPlaying);
        Run(1.6f);
        Assert.True(eve.DeadIMG.activeSelf);
        Assert.Empty(InterstitialAd.shown);
        Run(0.1f);
        Assert.True(eve.admob.usedAd);
        Assert.Single(InterstitialAd.shown);
        // Pressing 1 fires S3_lastTrigTest: its collider is off and its light on, and within 13 s
        // its ending shows DeadIMG.
        Press("1");
        Assert.False(test.GetComponent<BoxCollider>().enabled || test.dlight.activeSelf == false);
        Run(13);
        Assert.True(test.eve.DeadIMG.activeSelf);
        Assert.Single(InterstitialAd.shown);
    }

    [Fact]
    public void Scene1To2()
    {
        var end = Make<EndOfScene01_Eve1>();
        var moving = Make<Scene1_to_2_EventCamMoving>();
        moving.admob = Ad();
        moving.SceneChange1to2.SetActive(false);
        end.eventOBJ = moving.gameObject;
        moving.gameObject.SetActive(false);
        Frame();
        // Calling eve1 directly plays only moving.fx. Breathing starts by 1.8 s and stops by 9.05
        // s, when SceneChange1to2 appears, and the ad follows 0.1 s later.
        end.eve1();
        Assert.Equal(new[] { moving.fx }, moving.GetComponent<AudioSource>().played);
        Run(1.8f);
        Assert.True(moving.breath.isPlaying);
        Run(7.25f);
        Assert.False(moving.breath.isPlaying);
        Assert.True(moving.SceneChange1to2.activeSelf);
        Assert.Empty(InterstitialAd.shown);
        Run(0.1f);
        Assert.True(moving.admob.usedAd);
        Assert.Equal(new[] { "interstitial" }, InterstitialAd.shown);
        Assert.Equal(new Vector3(0.61f, 1.16f, 1.88f), moving.transform.position);
    }

    [Fact]
    public void Scene2Ending()
    {
        var end = Make<Scene2_End>();
        end.admob = Ad();
        end.destroydump = Make<DumpSter_Door>();
        Off(end.cam, end.loadIMG);
        Frame();
        // Entering switches to end.cam, removes the dumpster door and hides the player, enemy and
        // icons. By 8.1 s the loading image is up and the buttons and joysticks are off, and the
        // ad follows 0.1 s later.
        Enter(end);
        Assert.True(end.cam.activeSelf && Gone(end.destroydump));
        Assert.False(player.activeSelf || end.enemy.activeSelf || icons.activeSelf || end.GetComponent<BoxCollider>().enabled);
        Run(8.1f);
        Assert.False(buttons.activeSelf || joyL.enabled || joyR.enabled);
        Assert.True(end.loadIMG.activeSelf);
        Assert.Empty(InterstitialAd.shown);
        Run(0.1f);
        Assert.Single(InterstitialAd.shown);
        Assert.Equal(new Vector3(30.61f, 2.6f, -90), end.cam.transform.position);
    }

    [Fact]
    public void LoadingScenes()
    {
        // Each loader changes the active scene within one frame of being added, each to the next
        // numbered scene.
        new GameObject("loading").AddComponent<Title_ToScene01>();
        Frame();
        Assert.Equal("__01Scene", ActiveScene);
        new GameObject("loading").AddComponent<Scene1_ToScene02>();
        Frame();
        Assert.Equal("__02Scene", ActiveScene);
        new GameObject("loading").AddComponent<Scene2_ToScene03>();
        Frame();
        Assert.Equal("__03Scene", ActiveScene);
        new GameObject("loading").AddComponent<Scene3_ToScene04>();
        Frame();
        Assert.Equal("__04Scene", ActiveScene);
    }

    [Fact]
    public void SceneChanges()
    {
        var change = Make<SceneChange03toLoadScene>();
        Frame();
        Enter(change);
        Assert.Equal("LoadToScene02A", ActiveScene);
        // This local buttons hides the base class's buttons member, which is used in Scene2Ending.
        var buttons = new GameObject("buttons").AddComponent<SceneChanger_Tes>();
        buttons.Scene01();
        Frame();
        Assert.Equal("__01Scene", ActiveScene);
        buttons.Scene05();
        Frame();
        Assert.Equal("__05Scene", ActiveScene);
        buttons.Title();
        Frame();
        Assert.Equal("__00Title", ActiveScene);
    }

    [Fact]
    public void ToTitleAfterTheAd()
    {
        var toTitle = Make<ToTitleScene>();
        toTitle.admob = Ad();
        toTitle.admob.toTitleScene = toTitle;
        // Inactive through the first frame. The ad is recorded right after SetActive(true), before
        // any frame, and the title scene loads on the next frame.
        toTitle.gameObject.SetActive(false);
        Frame();
        toTitle.gameObject.SetActive(true);
        Assert.True(toTitle.toTitle && toTitle.admob.usedAd);
        Assert.Single(InterstitialAd.shown);
        Frame();
        Assert.Equal("__00Title", ActiveScene);
    }

    [Fact]
    public void Ads()
    {
        var toTitle = Make<ToTitleScene>();
        toTitle.admob = Ad();
        toTitle.gameObject.SetActive(false);
        var test = Make<TestOpenAd>();
        test.adMob = Make<AdMob_I>();
        test.adMob.adUnitId = "test";
        Frame();
        // Toggling on, off and on again records the ad only once, and the active scene becomes
        // __04Scene.
        toTitle.gameObject.SetActive(true);
        toTitle.gameObject.SetActive(false);
        toTitle.gameObject.SetActive(true);
        Assert.Equal(new[] { "interstitial" }, InterstitialAd.shown);
        Assert.Equal("__04Scene", ActiveScene);
        // Each press of 0 makes TestOpenAd record its "test" unit once, so two presses add two
        // entries.
        Press("0");
        Press("0");
        Assert.Equal(new[] { "interstitial", "test", "test" }, InterstitialAd.shown);
    }

    [Fact]
    public void AnimationTester()
    {
        var tester = Make<AnimTester>();
        Frame();
        // Each key sets its own bool and clears the one set by the previous key.
        Press("2");
        Assert.True(tester.anim.GetBool("02"));
        Assert.False(tester.anim.GetBool("01") || tester.anim.GetBool("03"));
        Press("3");
        Assert.True(tester.anim.GetBool("03"));
        Assert.False(tester.anim.GetBool("02"));
        Press("1");
        Assert.True(tester.anim.GetBool("01"));
        Assert.False(tester.anim.GetBool("03"));
    }
}
