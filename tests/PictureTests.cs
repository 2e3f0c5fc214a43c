/*
 * Checks the picture-frame puzzles. Frames hand coloured pictures to and from a shared manager
 * through its has- and put- flags, the scene 4 warp and enemy spawn react to the frames' contents,
 * and S4PictMGR takes and rehangs the sheep and crow. Frame01 and Picts wire the manager in,
 * because Fill leaves game-assembly fields empty.
 */
using UnityEngine;
using Xunit;

public partial class PictureTests : Scene
{
    /// <summary>
    /// Makes a usable frame tied to the given manager; several frames can share one manager and so
    /// one set of held pictures.
    /// </summary>
    protected testokikae01 Frame01(OkikaeMGR01 mgr)
    {
        var pict = Usable<testokikae01>();
        pict.mgr = mgr;
        return pict;
    }

    [Fact]
    public void PictureFramesScene4()
    {
        var mgr = Make<OkikaeMGR01>();
        var pict1 = Frame01(mgr);
        pict1.putRed = true;
        var pict2 = Frame01(mgr);
        Off(pict2.frame, pict2.red);
        // The warp is added to the second frame's object, with its trigger off so that placing a
        // picture can be seen to enable it.
        var warp = On<Scene4_warp_pict>(pict2.gameObject);
        warp.warpTrig.enabled = false;
        var pict3 = Frame01(mgr);
        var spawn = Make<S4_EnemySpawn>();
        spawn.pict1 = pict1;
        spawn.pict2 = pict2;
        spawn.pict3 = pict3;
        spawn.moveOBJ.SetActive(false);
        var warpTrig = Make<Scene4WarpTrig>();
        warpTrig.xpos = 3;
        warpTrig.bgm.Play();
        Frame();
        Use(pict1);
        // Taking the red picture moves the flag from the frame to the manager and freezes the
        // player for the animation.
        Assert.True(Frozen && mgr.hasRed);
        Assert.False(pict1.putRed || interact.enabled || icons.activeSelf);
        // By 2.46 s the controls are back and the frame and picture are hidden.
        Run(2.45f);
        Assert.True(Free && interact.enabled && icons.activeSelf);
        Assert.False(pict1.frame.activeSelf || pict1.red.activeSelf);
        Use(pict2);
        Assert.True(pict2.frame.activeSelf && pict2.red.activeSelf && Frozen);
        Assert.False(mgr.hasRed);
        Frame();
        Assert.True(warp.warpTrig.enabled);
        Assert.False(pict2.putRed);
        Run(2.05f);
        Assert.True(Free);
        Assert.True(spawn.deadOBJ.activeSelf);
        // With white in the first frame and blue in the third, the enemy spawn activates moveOBJ
        // and destroys itself on the next frame.
        pict1.putWhite = true;
        pict3.putBlue = true;
        Frame();
        Assert.True(spawn.moveOBJ.activeSelf && Gone(spawn));
        Assert.False(spawn.deadOBJ.activeSelf);
        Enter(warpTrig);
        // warpTrig.xpos was set to 3, so the player lands at (3, 0, 0).
        Assert.Equal(new Vector3(3, 0, 0), player.transform.position);
        Assert.False(warpTrig.bgm.isPlaying || warpTrig.enemy.activeSelf);
        Assert.True(Gone(warpTrig));
    }

    [Fact]
    public void PictureSwap()
    {
        var pict = Usable<testokikae>();
        pict.mgr = Make<OkikaeMGR>();
        pict.putRed = true;
        pict.mgr.hasBlack = true;
        pict.black.SetActive(false);
        Frame();
        Use(pict);
        Assert.True(pict.putBlack && pict.black.activeSelf && pict.mgr.hasRed);
        Assert.False(pict.putRed || pict.red.activeSelf || pict.mgr.hasBlack);
        // A second Use swaps back: the frame holds red again and the manager holds black.
        Use(pict);
        Assert.True(pict.putRed && pict.mgr.hasBlack);
    }

    protected S4PictMGR Picts()
    {
        var mgr = Make<S4PictMGR>();
        mgr.tag = "S4_Picts";
        mgr.sheepCode = Usable<S4Pict_Sheep>();
        mgr.crowCode = Usable<S4Pict_Crow>();
        mgr.sheepPictObj = mgr.sheepCode.gameObject;
        mgr.crowPictObj = mgr.crowCode.gameObject;
        Frame();
        return mgr;
    }

    [Fact]
    public void SheepAndCrow()
    {
        var mgr = Picts();
        var crow = mgr.crowCode;
        var hangs = crow.transform.position;
        Use(crow);
        Run(1.3f);
        // At 1.31 s the crow has moved to x ≈ -0.07, part way through being taken down.
        Near(-0.07f, crow.transform.position.x);
        Run(0.5f);
        Assert.True(mgr.Crow);
        Assert.False(crow.gameObject.activeSelf);
        mgr.CrowPict();
        Assert.True(crow.gameObject.activeSelf);
        Run(2.6f);
        Assert.False(mgr.Crow);
        // When it is hung back, the crow is at x 0 and z 0 but keeps the height it started at.
        Assert.Equal(new Vector3(0, hangs.y, 0), crow.transform.position);
        Use(mgr.sheepCode);
        Run(2.3f);
        Assert.True(mgr.Sheep);
        Assert.False(mgr.sheepCode.gameObject.activeSelf);
        mgr.SheepPict();
        Run(2.6f);
        Assert.False(mgr.Sheep);
        Assert.True(mgr.sheepCode.gameObject.activeSelf);
    }
}
