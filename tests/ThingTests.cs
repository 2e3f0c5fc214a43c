/*
 * Exercises the interactive props of the game scenes one at a time through the shared test base
 * class. Each test builds the objects it needs and drives them with Use, Press, Enter or direct
 * method calls, with Frame or Run between steps. It then asserts on active flags, layers, angles
 * and played clips. Many tests first put a flag or object in the opposite of its expected end
 * state, so a passing assertion shows the prop itself changed it. Helpers store multi-object rooms
 * in protected fields, so a helper must run before any step that reads those fields.
 */
using UnityEngine;
using Xunit;

public partial class ThingTests : Scene
{
    [Fact]
    public void CandlePickup()
    {
        var candle = Usable<Candle>();
        // The audio source is assigned by hand so that the pickup clip is recorded on the same
        // component the assertion reads.
        candle.audioSource = candle.GetComponent<AudioSource>();
        // Starting hidden lets the later true check prove that the pickup reactivates the candle
        // model after the delay, rather than it having been visible all along.
        candle.candle.SetActive(false);
        Frame();
        Use(candle);
        Assert.Contains(candle.pickupSound, candle.audioSource.played);
        Assert.False(candle.candle.activeSelf);
        // The model must still be hidden right after Use and visible after 0.5, so the reveal
        // happens somewhere in that window.
        Run(0.5f);
        Assert.True(candle.candle.activeSelf);
        Assert.True(Gone(candle.gameObject));
    }

    [Fact]
    public void LightACandle()
    {
        var flame = Usable<CandleFlame>();
        // Both renderers start off, so the combined check after Use can only pass if lighting
        // switches both on.
        flame.candleFlame.enabled = flame.candleLight.enabled = false;
        Frame();
        Use(flame);
        Assert.True(flame.candleFlame.enabled && flame.candleLight.enabled);
        Assert.False(flame.hideWall.activeSelf);
        Assert.Equal(0, flame.gameObject.layer);
        // The flame's effect clip is expected on the camera audio, not on the flame's own source.
        Assert.Contains(flame.fx, camAudio.played);
        Frame();
        Assert.True(Gone(flame));
    }

    /// <summary>
    /// Filled by CandleRoom; null until that helper has run.
    /// </summary>
    protected CandleFlame_HideWalls candles;
    /// <summary>
    /// Holds the nine puzzle flames in order, so index 0 is CandleFlameEvent1 and index 8 is
    /// CandleFlameEvent9.
    /// </summary>
    protected Component[] flames;

    protected void CandleRoom()
    {
        candles = Make<CandleFlame_HideWalls>();
        // The tag is set right after creation and before the flames' first Frame, presumably so
        // the flames can find this manager by it.
        candles.tag = "CandleEventMgr";
        flames = new Component[] { Usable<CandleFlameEvent1>(), Usable<CandleFlameEvent2>(), Usable<CandleFlameEvent3>(), Usable<CandleFlameEvent4>(),
            Usable<CandleFlameEvent5>(), Usable<CandleFlameEvent6>(), Usable<CandleFlameEvent7>(), Usable<CandleFlameEvent8>(), Usable<CandleFlameEvent9>() };
        Frame();
    }

    protected void Light(params int[] numbers)
    {
        // Numbers are one-based: Light(1, 4, 5, 6) uses flames[0], flames[3], flames[4] and
        // flames[5]; a 0 or a value above 9 throws.
        foreach (int n in numbers) Use(flames[n - 1]);
        Frame();
    }

    [Fact]
    public void CandlePuzzle()
    {
        CandleRoom();
        // Four lit candles are not enough, so the first wall stays up.
        Light(1, 4, 5, 6);
        Assert.True(candles.WallHiding1.activeSelf);
        // Adding candle 7 completes the set: wall 1 drops while walls 2 and 3 appear.
        Light(7);
        Assert.True(candles.candle7 && ((CandleFlameEvent7)flames[6]).candleFlame.enabled);
        Assert.False(candles.WallHiding1.activeSelf);
        Assert.True(candles.WallHiding2.activeSelf && candles.WallHiding3.activeSelf);
        Run(1);
        // After another second the manager's clip must have been played exactly once, so the solve
        // must not replay it each frame.
        Assert.Single(camAudio.played.FindAll(c => c == candles.fx));
        // Using candle 7 again unlights it, and the puzzle reverts with wall 1 back.
        Light(7);
        Assert.False(candles.candle7);
        Assert.True(candles.WallHiding1.activeSelf);
    }

    [Fact]
    public void Cabinet()
    {
        var cabinet = Usable<Cabinet>();
        // With openAngle 90 and smooth 0.5, a Run of 0.6 is enough for the lid to reach its end
        // angle in either direction.
        cabinet.openAngle = 90;
        cabinet.smooth = 0.5f;
        var inside = Make<CollEnabledOBJ_Cabinet>(false);
        inside.cabi = cabinet;
        Frame();
        // The inner object's collider follows the cabinet: off while closed, on while open.
        Assert.False(inside.GetComponent<BoxCollider>().enabled);
        Use(cabinet);
        Frame();
        Assert.True(cabinet.isOpen && inside.GetComponent<BoxCollider>().enabled);
        Assert.Contains(cabinet.openfx, cabinet.audioSource.played);
        Run(0.6f);
        // The z angle must be exactly 90, so the motion has to land on the target rather than
        // approach it.
        Assert.Equal(90f, cabinet.transform.eulerAngles.z);
        Use(cabinet);
        Frame();
        Assert.False(cabinet.isOpen || inside.GetComponent<BoxCollider>().enabled);
        Assert.Contains(cabinet.closefx, cabinet.audioSource.played);
        Run(0.6f);
        Assert.Equal(0f, cabinet.transform.eulerAngles.z);
    }

    [Fact]
    public void DeskDoor()
    {
        var desk = Usable<DeskDoor00>();
        // The door swings from 0 to -70 and back; 1.1 covers each swing.
        desk.openAngle = -70;
        desk.closeAngle = 0;
        var sound = desk.GetComponent<AudioSource>();
        Frame();
        Use(desk);
        Run(1.1f);
        Assert.True(desk.isOpen);
        Assert.Equal(-70f, desk.door.transform.eulerAngles.z);
        // sound.played[^1] is the most recent clip: fx on opening, fx2 on closing.
        Assert.Equal(desk.fx, sound.played[^1]);
        Use(desk);
        Run(1.1f);
        Assert.False(desk.isOpen);
        Assert.Equal(0f, desk.door.transform.eulerAngles.z);
        Assert.Equal(desk.fx2, sound.played[^1]);
    }

    [Fact]
    public void Drawers()
    {
        var drawer = Usable<Drawer>();
        drawer.posz = 0.4f;
        // Captured before the drawer moves so the check below compares the final z against start +
        // posz, e.g. start + 0.4.
        var start = drawer.transform.position.z;
        var s3 = Usable<Drower_S3_00>();
        s3.posx = -0.3f;
        // The key item starts disabled; it must stay so for the first 0.7 of the S3 drawer's slide
        // and be enabled by 0.85.
        s3.KeyItem.enabled = false;
        Frame();
        Use(drawer);
        Assert.True(drawer.opened && drawer.audioSource.isPlaying);
        // Each drawer turns off its own collider on use, so it cannot be used twice.
        Assert.False(drawer.GetComponent<BoxCollider>().enabled);
        Run(0.9f);
        Near(start + 0.4f, drawer.transform.position.z);
        Use(s3);
        Assert.False(s3.GetComponent<BoxCollider>().enabled);
        Run(0.7f);
        Assert.False(s3.KeyItem.enabled);
        Run(0.15f);
        Assert.True(s3.KeyItem.enabled);
        // The S3 drawer's check is on drowerOBJ's world x, not on the clicked object.
        Near(-0.3f, s3.drowerOBJ.transform.position.x);
    }

    [Fact]
    public void Chest()
    {
        var chest = Usable<ChastKeyOpen>();
        Frame();
        Use(chest);
        Run(0.55f);
        // By 0.55 the key has turned to -90 while the lid is still at 0, so the key turns before
        // the lid.
        Near(-90f, chest.keytag.transform.eulerAngles.z);
        Assert.Equal(0f, chest.transform.eulerAngles.z);
        Run(1.1f);
        // At 1.65 in total the lid has opened to -80 and the chest object is gone.
        Near(-80f, chest.transform.eulerAngles.z);
        Assert.True(Gone(chest));
        var byKey = Make<ChastKeyOpen>();
        Frame();
        // A second chest, never used, opens through the "o" key alone and reaches the same -80
        // after 1.7.
        Press("o");
        Run(1.7f);
        Near(-80f, byKey.transform.eulerAngles.z);
    }

    [Fact]
    public void CrankTable()
    {
        var crank = Usable<CrankTable>();
        // rotTime 1 and rotTime2 2 match the Run(1) and Run(2) steps below; changing either shifts
        // those checks.
        crank.rotTime = 1;
        crank.rotTime2 = 2;
        // Both other tables start on layer 8 so the test can see them drop to 0 during the turn
        // and return to 8 afterwards.
        crank.otherTable1.layer = crank.otherTable2.layer = 8;
        crank.crank.SetActive(false);
        Frame();
        Use(crank);
        // During the turn the player is frozen and the interact component and icons are off; all
        // three return once it ends.
        Assert.True(crank.used && crank.crank.activeSelf && Frozen);
        Assert.False(interact.enabled || icons.activeSelf);
        Run(1);
        Assert.Contains(crank.fx2, crank.audioSource.played);
        Assert.Equal(0, crank.otherTable1.layer);
        Run(2);
        // 1080 is three full turns of the crank about x, with no wrapping back into 0–360.
        Assert.Equal(1080f, crank.crank.transform.eulerAngles.x);
        Assert.True(Free && interact.enabled && icons.activeSelf);
        // -1800 is five full turns of the table about y, checked with Near rather than an exact
        // match.
        Near(-1800f, crank.cranktable.transform.eulerAngles.y);
        // The "2" key ends the sequence: the crank hides, this table goes to layer 0 and both
        // other tables go back to layer 8.
        Press("2");
        Assert.False(crank.crank.activeSelf);
        Assert.Equal(0, crank.gameObject.layer);
        Assert.Equal(8, crank.otherTable1.layer);
        Assert.Equal(8, crank.otherTable2.layer);
    }

    /// <summary>
    /// Set by VentRoom together with wrench and shovel; both tools point at this vent.
    /// </summary>
    protected VentCrash vent;
    protected Wrench wrench;
    protected Shovel shovel;

    protected void VentRoom()
    {
        vent = Usable<VentCrash>();
        wrench = Usable<Wrench>();
        shovel = Usable<Shovel>();
        wrench.ventCrash = shovel.ventCrash = vent;
        // Both action objects start inactive so the timed checks can see each one appear and then
        // vanish.
        Off(vent.wrenchAction, vent.shovelAction);
        Frame();
    }

    [Fact]
    public void Vent()
    {
        VentRoom();
        var zone = Make<BabaZoneLocking>();
        zone.door = Make<Door>();
        zone.ventCrash = vent;
        Use(vent);
        // Using the vent with neither tool collected does not freeze the player.
        Assert.True(Free);
        Enter(zone);
        // Before the tools are taken, entering the zone neither locks the door nor removes the
        // zone.
        Assert.False(zone.door.isLocked || Gone(zone));
        Leave();
        Use(wrench);
        Use(shovel);
        Assert.True(vent.hasWrench && vent.hasShovel);
        Run(0.5f);
        Assert.True(Gone(wrench) && Gone(shovel));
        Enter(zone);
        // Once both tools are held, entering the zone locks the door and removes both the Baba
        // object and the zone.
        Assert.True(zone.door.isLocked && Gone(zone.Baba) && Gone(zone));
        Use(vent);
        Assert.True(Frozen && vent.wrenchAction.activeSelf);
        // The wrench action runs until 2.2, then the shovel action; by 3.75 in total both are gone
        // along with the vent.
        Run(2.2f);
        Assert.True(vent.shovelAction.activeSelf);
        Assert.False(vent.wrenchAction.activeSelf);
        Run(1.55f);
        Assert.True(Free && Gone(vent.shovelAction) && Gone(vent.wrenchAction) && Gone(vent));
        Assert.True(Gone(vent.hex) && Gone(vent.hex2));
        Assert.False(vent.GetComponent<BoxCollider>().enabled);
        Near(-27.139f, vent.transform.position.x);
        // The exact order wrenchFX, shovelFX, openFX is asserted, so no other clip may play on
        // this source in between.
        Assert.Equal(new[] { vent.wrenchFX, vent.shovelFX, vent.openFX }, vent.audioSource.played);
    }

    [Fact]
    public void ValveAndWater()
    {
        var getting = Usable<ValveGetting>();
        var handle = Make<ValveHandle>(false);
        getting.valveH = handle;
        handle.valve.SetActive(false);
        var water = Make<WaterSoundEnable>();
        Frame();
        // The handle starts on layer 0, moves to 8 once hasValve is set by picking up the valve,
        // and returns to 0 after use.
        Assert.Equal(0, handle.gameObject.layer);
        Use(getting);
        Frame();
        Assert.True(handle.hasValve);
        Assert.Equal(8, handle.gameObject.layer);
        Use(handle);
        Assert.True(Frozen && handle.valve.activeSelf);
        Assert.False(interact.enabled || cc.enabled);
        Run(3.6f);
        // The valve's y angle reads about 120 at 3.6 and about 240 at 6.1; the player is free
        // again by 7.6.
        Near(120f, handle.valve.transform.eulerAngles.y);
        Run(2.5f);
        Near(240f, handle.valve.transform.eulerAngles.y);
        Run(1.5f);
        Assert.True(Free && interact.enabled && cc.enabled && handle.usedValve);
        Assert.Equal(0, handle.gameObject.layer);
        var handle1 = Usable<ValveHandle1>();
        Frame();
        Use(handle1);
        // ValveHandle1 needs no pickup first: it is at about 120 after 1.1 and frees the player by
        // 5.1.
        Run(1.1f);
        Assert.True(Frozen);
        Near(120f, handle1.valve.transform.eulerAngles.y);
        Run(4);
        Assert.True(Free && handle1.usedValve);
        Assert.Equal(0, handle1.gameObject.layer);
        // Each entry toggles the water sound: the first entry starts it and the second, after
        // Leave, stops it.
        Enter(water);
        Assert.True(water.enableSound && water.waterFX.isPlaying);
        Leave();
        Enter(water);
        Assert.False(water.enableSound || water.waterFX.isPlaying);
    }

    [Fact]
    public void Clock()
    {
        var clock = Usable<StartTheClock>();
        clock.clock = Make<Clock>();
        // The clock starts disabled and the second hand inactive, so the checks show that only the
        // second use, once the hand is held, starts the clock.
        clock.clock.enabled = false;
        clock.secondHand.AddComponent<AudioSource>();
        Off(clock.secondHand, clock.female, clock.clockCam);
        var hand = Usable<GetTheSecondHand>();
        hand.startTheClock = clock;
        var clock1 = Make<StartTheClock1>();
        var hand1 = Usable<SCHand_Get>();
        hand1.clock = clock1;
        Frame();
        // The first use, without the hand, opens the clock camera and hides the canvas but never
        // shows the second hand.
        Use(clock);
        Assert.True(clock.clockCam.activeSelf && Frozen);
        Assert.False(interact.enabled || clock.canvas.activeSelf);
        Run(1);
        Assert.False(clock.secondHand.activeSelf);
        clock.ClockCamClosing();
        Assert.True(Free && interact.enabled && !clock.clockCam.activeSelf);
        Use(hand);
        // hand1 is linked only to clock1, yet each hand must set hasSecondHand on its own clock.
        Use(hand1);
        Assert.True(clock.hasSecondHand && clock1.hasSecondHand);
        Use(clock);
        Run(0.15f);
        Assert.True(clock.secondHand.activeSelf && clock.clock.enabled);
        Run(1);
        // At 1.15 into the second use the clock's z angle is checked as near 6, with 0.5 passed as
        // an extra argument.
        Near(6f, clock.clock.transform.eulerAngles.z, 0.5f);
        Assert.False(clock.female.activeSelf);
        Run(2.1f);
        // The female object and its sound appear only between 1.15 and 3.25, and the light
        // intensity ends at exactly 0.5.
        Assert.True(clock.female.activeSelf && clock.femaleFX.isPlaying);
        Assert.Equal(0.5f, clock.lighting.intensity);
        clock.ClockCamClosing();
        // Closing after the solved clock also shows the canvas again, which the first close did
        // not assert.
        Assert.True(Free && interact.enabled && clock.canvas.activeSelf);
    }

    [Fact]
    public void Radio()
    {
        var radio = Usable<RadioSwitch>();
        Frame();
        Use(radio);
        // The switch sound on the radio's own source plays at once; the noise starts only after
        // the 0.35 wait.
        Assert.True(radio.GetComponent<AudioSource>().isPlaying);
        Assert.False(radio.noiseSound.isPlaying);
        Run(0.35f);
        Assert.True(radio.noiseSound.isPlaying && radio.isPlay);
        Use(radio);
        Run(0.35f);
        Assert.False(radio.noiseSound.isPlaying);
        // Using the radio a second time stops the noise and moves the radio to layer 0.
        Assert.Equal(0, radio.gameObject.layer);
    }

    [Fact]
    public void LookAtAnItem()
    {
        var spoon = Usable<Spoon>();
        Off(spoon.lookedItem, spoon.hideButton);
        spoon.rotLight.enabled = false;
        Frame();
        Use(spoon);
        Assert.True(Frozen && spoon.lookedItem.activeSelf && spoon.hideButton.activeSelf && spoon.rotLight.enabled);
        // While the item is viewed the world spoon itself is inactive; ExitLookItem does not
        // reactivate it, since it is checked as gone.
        Assert.False(interact.enabled || icons.activeSelf || spoon.gameObject.activeSelf);
        spoon.ExitLookItem();
        Frame();
        Assert.True(Free && interact.enabled && icons.activeSelf);
        Assert.False(spoon.lookedItem.activeSelf || spoon.rotLight.enabled);
        // The spoon's OBJ is checked on layer 8 after the view ends.
        Assert.Equal(8, spoon.OBJ.layer);
        Assert.True(Gone(spoon.gameObject));
    }

    [Fact]
    public void Calendar()
    {
        var calendar = Usable<Calender>();
        // The scene camera is handed to the calendar, which must turn it off while cam1 is shown
        // and back on when closed.
        calendar.mainCam = cam;
        Off(calendar.cam1, calendar.hideButton);
        Frame();
        Use(calendar);
        Assert.True(Frozen && calendar.cam1.activeSelf && calendar.hideButton.activeSelf);
        Assert.False(cam.activeSelf || cc.enabled || interact.enabled || icons.activeSelf);
        calendar.lookOBJ_Close();
        Assert.True(Free && cam.activeSelf && cc.enabled && interact.enabled && icons.activeSelf);
        Assert.False(calendar.cam1.activeSelf || calendar.hideButton.activeSelf);
    }

    protected Tabe01 Dials()
    {
        var tabe = Make<Tabe01>();
        // All three dial flags start true, matching the c1, g2 and e3 images the lock test expects
        // to be hidden after the presses.
        tabe.leftC = tabe.centerG = tabe.rightE = true;
        tabe.drawer = Make<Scene3_Drawer_DoorUnLock>();
        Frame();
        return tabe;
    }

    [Fact]
    public void LetterLock()
    {
        var canvas = Usable<TabeCanvasEnable>();
        canvas.tabeCanvas.SetActive(false);
        var tabe = Dials();
        Use(canvas);
        Assert.True(Frozen && canvas.tabeCanvas.activeSelf);
        Assert.False(cc.enabled || interact.enabled || icons.activeSelf);
        // Five presses in all, two on dial 1, two on dial 2 and one on dial 3, which the clip
        // count of 5 below matches.
        tabe.B01Up();
        tabe.B01Up();
        tabe.B02Up();
        tabe.B02Up();
        tabe.B03Down();
        Frame();
        Assert.True(tabe.u1.enabled && tabe.r2.enabled && tabe.u3.enabled);
        Assert.False(tabe.c1.enabled || tabe.g2.enabled || tabe.e3.enabled);
        // A second frame is needed after the dials match before the drawer reports unlocked.
        Frame();
        Assert.False(tabe.drawer.islocked);
        Assert.True(tabe.drawer.drawerColl.enabled);
        Assert.Equal(5, tabe.audioS.played.Count);
        canvas.CloseCanvas();
        Assert.True(Free && cc.enabled && interact.enabled && icons.activeSelf);
        Assert.False(canvas.tabeCanvas.activeSelf);
    }

    protected Scene4_KeyPad Pad()
    {
        var pad = Make<Scene4_KeyPad>();
        pad.door = Make<Door>();
        pad.door.isLocked = true;
        // Every public field of the pad that holds a GameObject is deactivated, so all display
        // objects start hidden and only the ones the pushes turn on are active.
        foreach (var field in typeof(Scene4_KeyPad).GetFields())
            if (field.GetValue(pad) is GameObject digit) digit.SetActive(false);
        Frame();
        return pad;
    }

    [Fact]
    public void KeyPad()
    {
        var pad = Pad();
        pad.Push1();
        pad.Push4();
        pad.Push4();
        pad.Push0();
        // Pushes 1, 4, 4, 0 must leave n11, n24, n34 and n40 active.
        Assert.True(pad.n11.activeSelf && pad.n24.activeSelf && pad.n34.activeSelf && pad.n40.activeSelf);
        pad.PushE();
        Assert.False(pad.door.isLocked);
        // After PushE the last clip is fx3, and the door, locked in Pad, is now unlocked.
        Assert.Equal(pad.fx3, pad.audioSource.played[^1]);
    }

    [Fact]
    public void KnifeAndPaintings()
    {
        var knife = Usable<DrawOut_Knife>();
        knife.posX = 0.5f;
        knife.knifePos1.interactable = knife.knifePos2.interactable = knife.knifePos3.interactable = false;
        var stab = Make<StabToPaint_Scene1>();
        var counter = stab.counter = Make<StabCounter>();
        counter.door = Make<Door>();
        // Door open, warp trigger off and mess objects hidden give the third stab something to
        // reverse.
        counter.door.open = true;
        counter.warpTrig.enabled = false;
        Off(counter.mess, counter.bloodyRoom);
        stab.knife.AddComponent<BoxCollider>().enabled = false;
        Off(stab.knife, stab.blood);
        var touched = Usable<TouchedPainting>();
        touched.trig.enabled = false;
        Off(touched.mess, touched.blood, touched.filter);
        Frame();
        Use(knife);
        // Drawing the knife disables mob and cc for about a second and enables all three knife
        // positions.
        Assert.False(mob.enabled || cc.enabled);
        Assert.True(knife.knifePos1.interactable && knife.knifePos2.interactable && knife.knifePos3.interactable);
        Run(1);
        Assert.True(mob.enabled && cc.enabled);
        Assert.Equal(8, knife.painting.layer);
        Assert.False(knife.gameObject.activeSelf);
        Assert.True(Gone(knife));

        stab.Stab();
        Assert.True(stab.knife.activeSelf);
        Assert.False(stab.knifePos.activeSelf || stab.closeButton.activeSelf);
        // Each stab is timed from its own call: the first shows blood and mess by 1.95, and the
        // knife becomes collidable on layer 8 after 2 more.
        Run(1.95f);
        Assert.True(counter.firstAct && stab.blood.activeSelf);
        Assert.True(counter.mess.activeSelf);
        Run(2);
        Assert.True(stab.knife.GetComponent<BoxCollider>().enabled);
        Assert.Equal(8, stab.knife.layer);
        Assert.False(stab.HidingknifePos1.interactable || stab.lighting.enabled);
        stab.Stab();
        // The second stab hides the knife and shows the bloody room by 3.4.
        Run(3.4f);
        Assert.True(counter.secondAct && counter.bloodyRoom.activeSelf);
        Assert.False(stab.knife.activeSelf);
        Assert.Equal(8, stab.gameObject.layer);
        stab.Stab();
        Run(2.45f);
        Assert.True(counter.thirdAct);
        // The third stab by 2.45 closes the door and enables the warp trigger, the reverse of the
        // setup.
        Assert.False(counter.door.open);
        Assert.True(counter.warpTrig.enabled);
        Assert.Equal(0, counter.paint6.layer);
        Assert.Contains(stab.fx, stab.audioSource.played);

        // Using the painting shows the mess; each later Touche call reveals the next stage, blood
        // and then filter with trigger.
        Use(touched);
        Assert.True(touched.mess.activeSelf);
        Assert.Equal(0, touched.gameObject.layer);
        touched.Touche();
        Assert.True(touched.blood.activeSelf);
        touched.Touche();
        Assert.True(touched.filter.activeSelf && touched.trig.enabled);
        Assert.Equal(0, touched.paint1.layer);
    }
}
