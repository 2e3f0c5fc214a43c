/*
 * Checks the scare triggers. Each test makes the trigger and switches off what it should reveal.
 * The player then walks in with Enter, or uses it with Use for the bloody room. Run then steps
 * time to see when controls are taken and handed back, what moves or appears, which clips play,
 * and that one-shot triggers destroy themselves. mob and cc are the player's mobile controller and
 * CharacterController, added by Scene.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class ScareTests : Scene
{
    [Fact]
    public void ScareSlide()
    {
        var scare = Make<ScareTrigger02A1>();
        scare.stepsMob = Make<FootstepsForMobile>();
        scare.headbobMob = Make<HeadbobForMobile>();
        scare.breathMob = Make<ShortnessOfbreathForMobile>();
        Frame();
        Enter(scare);
        // Entering takes away movement, footsteps, head bob and breathing at once and silences the
        // breath sound.
        Assert.False(mob.enabled || scare.stepsMob.enabled || scare.headbobMob.enabled || scare.breathMob.enabled);
        Assert.False(scare.breathMob.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(scare.audioClip, scare.audioSource.played);
        Run(1.1f);
        // At 1.11 s the object has slid to x ≈ -27.36 while controls are still off.
        Near(-27.36f, scare.obj.transform.position.x);
        Assert.False(mob.enabled);
        Run(0.1f);
        // By 1.22 s everything is re-enabled and the trigger is destroyed.
        Assert.True(mob.enabled && scare.stepsMob.enabled && scare.headbobMob.enabled && scare.breathMob.enabled && Gone(scare));
    }

    [Fact]
    public void BloodDecal()
    {
        var scare = Usable<ScareTrigger02A2>();
        scare.door = Make<Door>();
        scare.door.open = true;
        Off(scare.bloodyRoom, scare.female, scare.scareTriggers);
        Frame();
        Use(scare);
        Assert.True(scare.bloodyRoom.activeSelf && scare.female.activeSelf && scare.scareTriggers.activeSelf);
        Assert.Contains(scare.audioclip, scare.fxSource.played);
        // The door is still open just after use; it closes and locks about a second later.
        Assert.True(scare.door.open);
        Run(1);
        Assert.True(scare.playerFX.isPlaying && scare.door.isLocked);
        Assert.False(scare.door.open);
    }

    [Fact]
    public void Boxes()
    {
        var boxes = Make<BoxMove>();
        Frame();
        Enter(boxes);
        Run(0.6f);
        // At 0.61 s the box has risen to y ≈ 2.1, and the wood hit plays by 0.82 s.
        Near(2.1f, boxes.box.transform.position.y);
        Run(0.2f);
        Assert.Contains(boxes.woodhit, boxes.audioSource.played);
        Assert.True(Gone(boxes));
        Run(0.7f);
        // About 1.5 s after entering, the boxes end at these fixed positions.
        Assert.Equal(new Vector3(-44.67f, 0, -6.37f), boxes.box.transform.position);
        Assert.Equal(new Vector3(0, 58.416f, 90), boxes.box1.transform.eulerAngles);
    }

    [Fact]
    public void Chairs()
    {
        var chair = Make<S3_FlyingChairTrig>();
        chair.foot = Make<FootstepsForMobile>();
        var move = Make<Scene3_ChairMove>();
        move.c1a.SetActive(false);
        Frame();
        Enter(chair);
        // Entry disables the trigger's collider, the footsteps and enemycol, but the player still
        // moves until 0.17 s.
        Assert.False(chair.GetComponent<BoxCollider>().enabled || chair.foot.enabled || chair.enemycol.enabled);
        Assert.True(mob.enabled);
        Run(0.16f);
        Assert.False(mob.enabled || cc.enabled);
        Run(0.2f);
        Assert.Contains(chair.fx2, chair.audioS.played);
        Assert.Contains(chair.fx3, chair.voice.played);
        Run(0.4f);
        // By about 0.79 s the player's controls and colliders are back and the trigger is
        // destroyed.
        Assert.True(mob.enabled && cc.enabled && chair.foot.enabled && chair.enemycol.enabled && Gone(chair));
        Enter(move);
        Assert.False(move.c1.activeSelf);
        // Entering the second trigger swaps chair c1 for c1a.
        Assert.True(move.c1a.activeSelf && Gone(move));
    }

    [Fact]
    public void Rolling()
    {
        var stretcher = Make<StretcherMove>();
        stretcher.foot = Make<FootstepsForMobile>();
        stretcher.bob = Make<HeadbobForMobile>();
        stretcher.breath = Make<ShortnessOfbreathForMobile>();
        // Fill gave OBJ a plain new object, so an AudioSource is added to hear the roll.
        var sound = stretcher.OBJ.AddComponent<AudioSource>();
        var wheel = Make<Scene4_Trig_WheelChair>();
        var squeak = wheel.wheelChair.AddComponent<AudioSource>();
        Frame();
        Enter(stretcher);
        Assert.True(sound.isPlaying);
        Assert.False(mob.enabled || cc.enabled || icons.activeSelf || stretcher.foot.enabled || stretcher.bob.enabled || stretcher.breath.enabled);
        Run(1);
        // After 1.01 s the stretcher is at x 29.32 and the controls come back.
        Assert.Equal(29.32f, stretcher.OBJ.transform.position.x);
        Assert.True(mob.enabled && cc.enabled && icons.activeSelf && stretcher.foot.enabled && stretcher.breath.enabled && Gone(stretcher));
        Enter(wheel);
        Assert.False(wheel.GetComponent<BoxCollider>().enabled);
        Assert.Contains(wheel.clip, squeak.played);
        Run(2.2f);
        // The wheelchair reaches z -2 by 2.21 s.
        Assert.Equal(-2f, wheel.wheelChair.transform.position.z);
    }

    [Fact]
    public void CameraEffects()
    {
        var blur = cam.AddComponent<MotionBlur>();
        var vortex = cam.AddComponent<Vortex>();
        // Both effects start disabled so that the trigger can be seen to turn them on.
        blur.enabled = vortex.enabled = false;
        var effects = Make<CamEffectSwitch>();
        Frame();
        Enter(effects);
        Assert.True(blur.enabled && vortex.enabled);
        Assert.False(effects.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void WrongWay()
    {
        var wrong = Make<WrongWay>();
        wrong.foot = Make<Footsteps>();
        wrong.headbob = Make<Headbobber>();
        // With rotPos 180, the player is expected to face 180 degrees and end up 1 unit further
        // along negative x.
        wrong.rotPos = 180;
        Frame();
        Enter(wrong);
        float x = player.transform.position.x;
        Assert.False(mob.enabled || wrong.foot.enabled || wrong.headbob.enabled);
        Run(0.8f);
        Assert.True(mob.enabled && wrong.foot.enabled && wrong.headbob.enabled);
        Run(1);
        Assert.Equal(180f, player.transform.eulerAngles.y);
        Near(x - 1, player.transform.position.x);
    }

    [Fact]
    public void FemaleFlash()
    {
        var flash = Make<Scene1_LastCode01>();
        Off(flash.female, flash.secondColl);
        Frame();
        Enter(flash);
        Assert.True(flash.secondColl.activeSelf);
        Assert.False(flash.GetComponent<BoxCollider>().enabled);
        Run(0.1f);
        Assert.False(mob.enabled || cc.enabled);
        Run(0.4f);
        Assert.True(mob.enabled && cc.enabled && flash.female.activeSelf);
        Run(0.3f);
        Assert.False(flash.female.activeSelf);
        // The flash shows the female from about 0.5 s to 0.8 s, and then the trigger is gone.
        Assert.True(Gone(flash));
    }

    [Fact]
    public void SoundsAndLight()
    {
        var start = Make<AudioStart>();
        var loop = Make<AudioEnable_Loop>();
        var loopSound = loop.GetComponent<AudioSource>();
        var flick = Make<test_LightFlick>();
        var candle = flick.pChandle.AddComponent<Light>();
        // With flickTime 0.5 and powers 2 and 1, the candle starts at 2, drops to 1 at 0.51 s and
        // returns to 2 at 1.02 s.
        flick.flickTime = 0.5f;
        flick.lightPower = 2;
        flick.lightPower2 = 1;
        var check = Make<SoundCheck>();
        Frame();
        // The looping source plays once on the first frame, a second time by 29 s and a third by
        // 59 s.
        Assert.Single(loopSound.played);
        Assert.Equal(2f, candle.intensity);
        Enter(start);
        Assert.True(start.audioSource.isPlaying);
        Run(0.5f);
        Assert.Equal(1f, candle.intensity);
        Run(0.5f);
        Assert.Equal(2f, candle.intensity);
        // Pressing key 1 starts the SoundCheck source.
        Press("1");
        Assert.True(check.GetComponent<AudioSource>().isPlaying);
        Run(29);
        Assert.Equal(2, loopSound.played.Count);
        Run(30);
        Assert.Equal(3, loopSound.played.Count);
    }
}
