/*
 * Checks the mobile player scripts: walking, running and turning from input axes, crouching and
 * the objects that resize with it, the Turn button, and which Interact presses reach a door. Axis
 * values set with Input.SetAxis and Input.Hold carry over from frame to frame until changed, while
 * Press sends one press and runs a single frame.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
    [Fact]
    public void Walk()
    {
        var foot = Make<FootstepsForMobile>();
        var bob = Make<HeadbobForMobile>();
        var breath = Make<ShortnessOfbreathForMobile>();
        Frame();
        Assert.True(breath.GetComponent<AudioSource>().isPlaying);
        Input.SetAxis("Vertical", 1);
        Run(1);
        // About 2 units in 1.01 s matches movespeed 2, which the crouch test also expects when
        // standing.
        Near(2f, player.transform.position.z, 0.05f);
        Assert.True(foot.GetComponent<AudioSource>().isPlaying);
        Assert.NotEqual(0f, bob.transform.position.y);
        Input.Hold("Run", true);
        Run(1);
        // Holding Run gives about 4 more units in a second, matching runSpeed 4.
        Near(6f, player.transform.position.z, 0.1f);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Mouse X", 1);
        Run(0.5f);
        // With Mouse X at 1 for about half a second, the player turns roughly 60 degrees.
        Near(60f, player.transform.eulerAngles.y, 3f);
        Assert.False(foot.GetComponent<AudioSource>().isPlaying);
        // Once the player stops, the footsteps stop and the head bob settles back to height 0.
        Near(0f, bob.transform.position.y);
        breath.enabled = false;
        Assert.False(breath.GetComponent<AudioSource>().isPlaying);
        mob.enabled = false;
        Input.SetAxis("Vertical", 1);
        var before = player.transform.position;
        Run(1);
        // With the controller disabled, held axis input moves the player not at all.
        Assert.Equal(before, player.transform.position);
    }

    [Fact]
    public void Crouch()
    {
        var crouch = Make<CrouchForMobile>();
        crouch.headbob = Make<HeadbobForMobile>();
        var sizeReset = Make<CrouchSizeReset>();
        var unScale = Make<Crouching_UnScale>();
        sizeReset.crouch = unScale.crouch = crouch;
        Frame();
        Press("Crouch");
        Assert.True(crouch.isCrouch);
        // Crouching halves the height scale and lowers both speeds and the mouse sensitivity.
        Assert.Equal(new Vector3(0.8f, 0.5f, 0.8f), player.transform.localScale);
        Near(0.6f, mob.movespeed);
        Near(1.2f, mob.runSpeed);
        Near(1f, mob.mouseSensitivity);
        Assert.False(crouch.headbob.enabled);
        // The size-reset and unscale scripts adjust the enemy and the candle one frame after the
        // crouch changes.
        Frame();
        Near(3.142f, sizeReset.enemy.localScale.y);
        Near(11.4285f, unScale.candle.localScale.y);
        Near(-1.5f, unScale.candle.localPosition.y);
        Press("Crouch");
        Assert.False(crouch.isCrouch);
        Assert.Equal(new Vector3(0.8f, 1f, 0.8f), player.transform.localScale);
        Near(2f, mob.movespeed);
        Near(4f, mob.runSpeed);
        Near(2f, mob.mouseSensitivity);
        Assert.True(crouch.headbob.enabled);
        Frame();
        Near(1.1f, sizeReset.enemy.localScale.y);
        Near(-0.7f, unScale.candle.localPosition.y);
    }

    [Fact]
    public void Turn()
    {
        var turn = Make<Turn>();
        Frame();
        Press("Turn");
        Run(1.1f);
        // Each Turn press turns the player 90 degrees, and the turn ends within 1.11 s.
        Near(90f, player.transform.eulerAngles.y);
        Press("Turn");
        Run(1.1f);
        Near(180f, player.transform.eulerAngles.y);
    }

    [Fact]
    public void Interact()
    {
        var door = Usable<Door>();
        Frame();
        Use(door);
        Assert.True(door.open);
        // From 3 units away the press doesn't reach the door, so it stays open.
        Use(door, 3f);
        Assert.True(door.open);
        // Layer 0 is not the usable layer, so this press is ignored.
        door.gameObject.layer = 0;
        Use(door);
        Assert.True(door.open);
        door.gameObject.layer = 8;
        // With the Interact component disabled, the press does nothing.
        interact.enabled = false;
        Use(door);
        Assert.True(door.open);
        interact.enabled = true;
        Use(door);
        // Only a normal press at the usual distance on layer 8 closes the door again.
        Assert.False(door.open);
    }
}
