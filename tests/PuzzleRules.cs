/*
 * Adds rule tests to ThingTests: candle patterns, the keypad, the letter dials, a vent that needs
 * a wrench and a shovel in either order, and stabbing once all three acts are done. Further
 * PictureTests cover frame swaps, empty or doubly flagged frames, same-colour swaps and taking the
 * sheep while the crow is held. Each case sets flags directly, then checks what a call or a timed
 * Run changes and what it leaves alone.
 */
using UnityEngine;
using Xunit;

public partial class ThingTests
{
    [Fact]
    public void CandlePatternsOpenOneWallEachAndAnyOtherClosesAll()
    {
        CandleRoom();
        // The pattern 1,2,3,5,7,8,9 opens the second wall only.
        Light(1, 2, 3, 5, 7, 8, 9);
        Assert.False(candles.WallHiding2.activeSelf);
        Assert.True(candles.WallHiding1.activeSelf && candles.WallHiding3.activeSelf);
        // The pattern 1,4,7 opens the third wall, and the second wall closes again.
        Light(1, 4, 7);
        Assert.False(candles.WallHiding3.activeSelf);
        Assert.True(candles.WallHiding1.activeSelf && candles.WallHiding2.activeSelf);
        // Any other pattern, here candle 6 alone, closes all three walls.
        Light(6);
        Assert.True(candles.WallHiding1.activeSelf && candles.WallHiding2.activeSelf && candles.WallHiding3.activeSelf);
        Light(6);
        // Four Light calls in all give three plays of fx on the camera's source.
        Assert.Equal(3, camAudio.played.FindAll(c => c == candles.fx).Count);
    }

    [Fact]
    public void KeyPadTakesOnly1440AndClearsOnAWrongEntry()
    {
        var pad = Pad();
        pad.Push4();
        pad.Push1();
        pad.Push4();
        pad.Push0();
        pad.Push1();
        // After five digits, the displays n41 and n11 are off.
        Assert.False(pad.n41.activeSelf || pad.n11.activeSelf);
        // Entering with a wrong code keeps the door locked, clears the t and good flags and the
        // shown digits, and plays fx2.
        pad.PushE();
        Assert.True(pad.door.isLocked);
        Assert.False(pad.t1 || pad.t4 || pad.good2 || pad.n14.activeSelf || pad.n40.activeSelf);
        Assert.Equal(pad.fx2, pad.audioSource.played[^1]);
        pad.Push1();
        pad.Push4();
        pad.Push4();
        pad.PushE();
        // Three digits, 1,4,4, are not accepted either.
        Assert.True(pad.door.isLocked);
        Assert.False(pad.t1);
        pad.Push1();
        pad.Push4();
        // Two digits and then C clear the flags and the displays without any Enter.
        pad.PushC();
        Assert.False(pad.t1 || pad.good1 || pad.n11.activeSelf || pad.n24.activeSelf);
    }

    [Fact]
    public void LetterLockRelocksWhenADialTurnsAway()
    {
        var tabe = Dials();
        tabe.B01Down();
        tabe.B01Down();
        tabe.B02Down();
        tabe.B02Down();
        tabe.B03Up();
        tabe.B03Up();
        tabe.B03Up();
        // Two Frames run before the drawer is seen unlocked.
        Frame();
        Frame();
        Assert.False(tabe.drawer.islocked);
        // Turning dial 2 away from its setting relocks the drawer and disables its collider.
        tabe.B02Up();
        Frame();
        Frame();
        Assert.True(tabe.drawer.islocked);
        Assert.False(tabe.drawer.drawerColl.enabled);
        Assert.True(tabe.l2.enabled);
        tabe.leftU = false;
        // With leftU already cleared, B01Up leaves every left flag false and enables u1.
        tabe.B01Up();
        Frame();
        Assert.False(tabe.leftC || tabe.leftI || tabe.leftU || tabe.leftY);
        Assert.True(tabe.u1.enabled);
    }

    [Fact]
    public void VentOpensWithTheSecondItemWhicheverComesFirst()
    {
        VentRoom();
        Use(wrench);
        Use(vent);
        // The wrench alone freezes the player for about 2.2 s and removes both hex objects, but
        // the vent stays.
        Assert.True(Frozen && vent.usedWrench);
        Run(2.2f);
        Assert.True(Free && Gone(vent.hex) && Gone(vent.hex2));
        Assert.False(Gone(vent) || vent.wrenchAction.activeSelf);
        Use(shovel);
        Use(vent);
        Run(1.55f);
        // The shovel as the second item opens the vent, which is destroyed by 1.56 s, playing
        // openFX.
        Assert.True(Gone(vent) && Free);
        Assert.Equal(vent.openFX, vent.audioSource.played[^1]);

        // The room is rebuilt to try the other order: shovel first, then wrench.
        VentRoom();
        Use(shovel);
        Use(vent);
        Run(1.5f);
        Assert.True(Free && vent.usedShovel);
        Assert.False(vent.hasShovel || Gone(vent));
        int sounds = vent.audioSource.played.Count;
        Use(vent);
        Assert.True(Free);
        // Using the vent again after the shovel leaves the player free and plays no sound.
        Assert.Equal(sounds, vent.audioSource.played.Count);
        Use(wrench);
        Use(vent);
        Run(3.75f);
        // The wrench as the second item destroys the vent and the hex within 3.76 s.
        Assert.True(Gone(vent) && Free && Gone(vent.hex));
    }

    [Fact]
    public void StabbingAfterTheThirdEndingDoesNothingMore()
    {
        var stab = Make<StabToPaint_Scene1>();
        stab.counter = Make<StabCounter>();
        stab.counter.door = Make<Door>();
        // All three acts are already done, so the stab should play only one clip and leave the
        // player frozen.
        stab.counter.firstAct = stab.counter.secondAct = stab.counter.thirdAct = true;
        // The knife is given a BoxCollider for the stab.
        stab.knife.AddComponent<BoxCollider>();
        // The player is frozen before stabbing so that it can be checked still frozen afterwards.
        Freeze();
        Frame();
        stab.Stab();
        Run(4);
        Assert.True(Frozen);
        Assert.Single(stab.audioSource.played);
    }
}

public partial class PictureTests
{
    [Fact]
    public void FrameSwapsThePlacedPictureForTheHeldOne()
    {
        var mgr = Make<OkikaeMGR01>();
        var pict = Frame01(mgr);
        pict.putRed = true;
        mgr.hasBlack = true;
        Frame();
        Use(pict);
        // Right after Use, the manager briefly holds both red and black.
        Assert.True(mgr.hasRed && mgr.hasBlack);
        Run(2.25f);
        Assert.True(pict.black.activeSelf && Frozen);
        Assert.False(pict.red.activeSelf || pict.frame.activeSelf);
        Run(2.2f);
        // By about 4.47 s, black is placed in the frame, red is held and the player is free.
        Assert.True(pict.putBlack && mgr.hasRed && pict.frame.activeSelf && Free);
        Assert.False(pict.putRed || mgr.hasBlack);
    }

    [Fact]
    public void FrameDoesNothingWhenEmptyAndNothingHeldOrWithTwoFlags()
    {
        var mgr = Make<OkikaeMGR01>();
        var pict = Frame01(mgr);
        Frame();
        // A frame with no picture drops to layer 0 after a frame, so Interact can't reach it.
        Assert.Equal(0, pict.gameObject.layer);
        pict.Pict1();
        Assert.True(Free);
        pict.putRed = pict.putBlue = true;
        Frame();
        // With two flags set, the frame stays on layer 8 but Use changes nothing.
        Assert.Equal(8, pict.gameObject.layer);
        Use(pict);
        Assert.True(Free && pict.putRed && pict.putBlue);
        Assert.False(mgr.hasRed || mgr.hasBlue);
    }

    [Fact]
    public void SwapPictureTakesPutsAndIgnoresTheSameColour()
    {
        // Make rather than Usable: Pict1 is called directly here, not through Interact.
        var pict = Make<testokikae>();
        pict.mgr = Make<OkikaeMGR>();
        pict.putBlue = true;
        pict.Pict1();
        Assert.True(pict.mgr.hasBlue);
        Assert.False(pict.putBlue || pict.blue.activeSelf);
        pict.Pict1();
        Assert.True(pict.putBlue && pict.blue.activeSelf);
        Assert.False(pict.mgr.hasBlue);
        pict.mgr.hasBlue = true;
        // When the manager holds the same colour as the frame, Pict1 changes neither flag.
        pict.Pict1();
        Assert.True(pict.putBlue && pict.mgr.hasBlue);
    }

    [Fact]
    public void TakingTheSheepWhileHoldingTheCrowHangsTheCrowBack()
    {
        var mgr = Picts();
        mgr.Crow = true;
        mgr.crowCode.gameObject.SetActive(false);
        Use(mgr.sheepCode);
        Run(2.25f);
        Assert.True(mgr.Sheep && mgr.crowCode.gameObject.activeSelf);
        Run(1.6f);
        Assert.False(mgr.Crow);
        Run(1);
        // A second after the crow is released, it is back at z 0.
        Assert.Equal(0f, mgr.crowCode.transform.position.z);
    }
}
