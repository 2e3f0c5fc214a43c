/*
 * Exercises door behaviour in a simulated scene. It covers locked doors and keys, scripted
 * triggers that open, close or lock doors, doors opened by the enemy, and objects that react once
 * a door is used. Each test builds its objects with the Scene helpers and wires their fields by
 * hand. It then drives time with Frame and Run, and player or collider actions with Use, Enter and
 * Leave. Assertions read state such as open, isLocked and the played list of each AudioSource.
 * Later checks depend on the state left by earlier steps, so the order of calls inside a test
 * matters.
 */
using UnityEngine;
using Xunit;

public partial class DoorTests : Scene
{
    /// <summary>
    /// Builds a usable Door that is already locked, so the first Use in DoorAndKey reaches the
    /// locked-door sound.
    /// </summary>
    Door LockedDoor()
    {
        var door = Usable<Door>();
        door.isLocked = true;
        return door;
    }

    [Fact]
    public void DoorAndKey()
    {
        var door = LockedDoor();
        var key = Usable<Key02A>();
        key.myDoor = door;
        key.forEnemyDoor = Make<Door>();
        // The key's man and moveStartcol objects start switched off, so the later assertion shows
        // that using the key turns them on.
        Off(key.man, key.moveStartcol);
        var sound = door.GetComponent<AudioSource>();
        Frame();
        Use(door);
        // played[^1] is the most recent clip recorded on the door's AudioSource, so each sound
        // check looks only at the last action.
        Assert.Equal(door.lockedDoorSound, sound.played[^1]);
        Assert.False(door.open);
        // Picking up the key sets hasKey on myDoor and opens forEnemyDoor, but the key object only
        // disappears after 0.6 s of Run.
        Use(key);
        Assert.True(door.hasKey);
        Assert.True(key.man.activeSelf && key.moveStartcol.activeSelf && key.forEnemyDoor.open);
        Assert.Contains(key.pickupSound, key.GetComponent<AudioSource>().played);
        Run(0.6f);
        Assert.True(Gone(key));
        // With hasKey set, the first Use only unlocks: the unlock sound plays and the door stays
        // shut. A second Use is needed to open it.
        Use(door);
        Assert.Equal(door.unLockSound, sound.played[^1]);
        Assert.False(door.isLocked || door.open);
        Use(door);
        Assert.True(door.open);
        Assert.Equal(door.openingSound, sound.played[^1]);
        // After 2 s the door has swung to about 90 degrees of yaw, within 3. After it is closed,
        // it gets 3 s to return to within 1 degree of 0.
        Run(2);
        Near(90f, door.transform.eulerAngles.y, 3f);
        Use(door);
        Run(3);
        Near(0f, door.transform.eulerAngles.y, 1f);
    }

    [Fact]
    public void Scene5DoorAndEnding()
    {
        var eve = Make<Scene5_EveMGR>();
        var touch = Make<touchMGR>();
        touch.mgr = eve;
        eve.black.SetActive(false);
        // The trigger collider starts disabled, and the test expects it enabled within 0.2 s of
        // both the door and the note having been used.
        touch.bc = touch.GetComponent<BoxCollider>();
        touch.bc.enabled = false;
        var door = Usable<Door_S4>();
        door.isLocked = true;
        door.touch = touch;
        var note = Make<S5_NoteHide>();
        note.touch = touch;
        Run(4);
        Use(door);
        Assert.True(touch.usedDoor);
        Assert.Contains(door.lockedDoorSound, door.GetComponent<AudioSource>().played);
        // Freeze puts the player in the frozen state, so the next check shows that HideNoteImage
        // frees the player and re-enables interaction.
        Freeze();
        note.HideNoteImage();
        Assert.True(touch.usedNote && Free && interact.enabled && !note.note.activeSelf);
        Run(0.2f);
        Assert.True(touch.bc.enabled);
        // Entering the trigger freezes the player and disables interaction and the character
        // controller. The black screen is up by 6.6 s, the title scene is not yet active at 12.6
        // s, and it is active by 13.6 s after entry.
        Enter(touch);
        Assert.True(Frozen);
        Assert.False(interact.enabled || cc.enabled);
        Run(6.6f);
        Assert.True(eve.black.activeSelf);
        Run(6);
        Assert.NotEqual("__00Title", ActiveScene);
        Run(1);
        Assert.Equal("__00Title", ActiveScene);
    }

    [Fact]
    public void HouseDoorTriggers()
    {
        // Three one-shot triggers: opener opens a closed door, locker shuts and locks an open door
        // and sets its smooth to 5, and breaker reacts differently to the default Enter and to the
        // enemy.
        var opener = Make<DoorTriggerHouse>();
        opener.door = Make<Door>();
        var locker = Make<DoorLockingHouse>();
        locker.door = Make<Door>();
        locker.door.open = true;
        var breaker = Make<EnemyBreak02A1>();
        breaker.door = Make<Door>();
        breaker.door.open = true;
        var enemy = Mover("Enemy");
        breaker.enemy = enemy;
        Frame();
        Enter(opener);
        Assert.True(opener.door.open);
        Assert.Contains(opener.audioClip, opener.audioSource.played);
        Assert.True(Gone(opener));
        Enter(locker);
        Assert.False(locker.door.open);
        Assert.True(locker.door.isLocked);
        Assert.Equal(5f, locker.door.smooth);
        Assert.Contains(locker.fx, locker.audioSource.played);
        Assert.True(Gone(locker));
        // The default Enter opens breaker's door. Entering with the enemy object closes and locks
        // it, and removes both the enemy and the trigger.
        Enter(breaker);
        Assert.True(breaker.door.open);
        Enter(breaker, enemy);
        Assert.False(breaker.door.open);
        Assert.True(breaker.door.isLocked && Gone(enemy) && Gone(breaker));
    }

    [Fact]
    public void DoorCascade()
    {
        var t = Make<DoorTriggerHouse02>();
        // doors[0] is t.door. The loop checks only doors 1 to 4, which open one after another.
        Door[] doors = { t.door = Make<Door>(), t.door2 = Make<Door>(), t.door3 = Make<Door>(), t.door4 = Make<Door>(), t.door5 = Make<Door>() };
        var go = On<GoToPlayer>(t.female);
        var inv = On<invisible>(t.female);
        go.agent = t.female.AddComponent<UnityEngine.AI.NavMeshAgent>();
        // GoToPlayer and invisible start disabled and the female starts inactive, so the final
        // assertions show the trigger switching them on.
        go.enabled = inv.enabled = false;
        t.female.SetActive(false);
        Frame();
        Enter(t);
        Assert.True(Frozen);
        // Gaps between openings, in seconds: door2 within 0.6 s of entry, door3 0.5 s later, then
        // door4 and door5 0.4 s apart, 1.9 s in total.
        float[] at = { 0.6f, 0.5f, 0.4f, 0.4f };
        for (int i = 1; i < 5; i++)
        {
            // Asserting closed before each Run shows that each door opens only after its own
            // delay, not all at once.
            Assert.False(doors[i].open);
            Run(at[i - 1]);
            Assert.True(doors[i].open);
        }
        Assert.Equal(5, t.audioSource.played.Count);
        Assert.False(t.hideWall.activeSelf);
        // 0.45 s after the last door, the scare plays with the main camera off and the female
        // shown. Control, the camera and the female's scripts return 1.9 s after that.
        Run(0.45f);
        Assert.False(t.maincam.enabled);
        Assert.True(t.female.activeSelf);
        Assert.True(t.scareCamFX.isPlaying);
        Assert.True(Frozen);
        Run(1.9f);
        Assert.True(Free && t.maincam.enabled && go.enabled && inv.enabled);
        Assert.False(t.scareCam.activeSelf);
        Assert.True(Gone(t));
    }

    [Fact]
    public void EnemyOpensDoors()
    {
        var enemy = Mover("Enemy");
        var openTheDoor = Make<EnemyOpenTheDoor>();
        openTheDoor.door = Make<Door>();
        var ver1 = Make<EnemyDoorOpener>();
        var ver2 = Make<EnemyDoorOpener_Ver2>();
        var opener = Make<DoorOpener>();
        opener.door = Make<Door>();
        var hiding = Make<HidingDoorOpener>();
        hiding.door = Make<Door>();
        hiding.chaseOff = Make<ChaseOff>();
        var slide = Make<SlideDoorOpen>();
        // This door is tagged "Door", and its game object is what ver1, ver2, opener and hiding
        // are entered with.
        var door = Make<Door>(false);
        door.tag = "Door";
        Frame();
        Enter(openTheDoor, enemy);
        Assert.True(openTheDoor.door.open && Gone(openTheDoor));
        Enter(ver1, door.gameObject);
        Assert.True(door.open);
        // Reset to closed so the ver2 check is not satisfied by ver1's result.
        door.open = false;
        Enter(ver2, door.gameObject);
        // Across the ver1 entry and both ver2 entries, with a Leave between them, the door's
        // AudioSource records exactly one clip.
        Leave(door.gameObject);
        Enter(ver2, door.gameObject);
        Assert.True(door.open);
        Assert.Single(door.GetComponent<AudioSource>().played);
        Enter(opener, door.gameObject);
        Assert.True(opener.door.open);
        // hiding leaves its door shut while chaseOff.inSight is false. After a Leave and with
        // inSight set, the same entry opens it.
        Enter(hiding, door.gameObject);
        Assert.False(hiding.door.open);
        Leave(door.gameObject);
        hiding.chaseOff.inSight = true;
        Enter(hiding, door.gameObject);
        Assert.True(hiding.door.open);
        // Start positions are captured so the test can check after 1.1 s that outL moved 1 unit
        // toward -z and inR moved 1.5 units toward +z. The trigger is still present then and gone
        // after another 0.5 s.
        Vector3 outL = slide.outL.transform.position, inR = slide.inR.transform.position;
        Enter(slide, enemy);
        Run(1.1f);
        Near(outL.z - 1, slide.outL.transform.position.z);
        Near(inR.z + 1.5f, slide.inR.transform.position.z);
        Assert.False(Gone(slide));
        Run(0.5f);
        Assert.True(Gone(slide));
    }

    [Fact]
    public void DoorsDriveOthers()
    {
        // One door drives three listeners: the drawer, the wall hider and the enemy set.
        var door = Usable<Door>();
        var drawer = Make<Drawer00>();
        drawer.door = door.gameObject;
        var wall = Make<S4_wallHide_OnDoor>();
        var enemySet = Make<Scene4_enemySet>();
        wall.door = enemySet.door = door;
        Frame();
        // Before the door is used, hideWall and en1 are active, so their switching off below is an
        // effect of Use.
        Assert.True(wall.hideWall.activeSelf && enemySet.en1.activeSelf);
        Use(door);
        // The listeners' effects are checked one frame after Use.
        Frame();
        Assert.Contains(drawer.fx, camAudio.played);
        Assert.Equal(0, door.gameObject.layer);
        Assert.False(wall.hideWall.activeSelf || enemySet.en1.activeSelf);
        Assert.True(enemySet.en2.activeSelf);
        // After 1.7 s the drawer has reached z of about -0.5, and all three listeners are gone.
        Run(1.7f);
        Near(-0.5f, drawer.transform.position.z);
        Assert.True(Gone(drawer) && Gone(wall) && Gone(enemySet));
    }

    [Fact]
    public void Scene3Doors()
    {
        // close shuts three open doors and enables closeColl, which starts disabled so that the
        // change is visible.
        var close = Make<Scene3_DoorsClose>();
        close.d1 = Make<Door>();
        close.d2 = Make<Door>();
        close.d3 = Make<Door>();
        close.d1.open = close.d2.open = close.d3.open = true;
        close.closeColl.enabled = false;
        var open = Make<Scene3_DoorsOpen>();
        // Scene3_DoorsOpen acts on a Door and an AudioSource added to its door1 object, which
        // start locked.
        var d = open.door1.AddComponent<Door>();
        var sound = open.door1.AddComponent<AudioSource>();
        d.isLocked = true;
        var open02 = Make<Scene3_DoorsOpen02>();
        open02.d1 = Make<Door>();
        open02.d2 = Make<Door>();
        open02.d3 = Make<Door>();
        open02.enemySpawnCol.enabled = false;
        Frame();
        Enter(close);
        Assert.False(close.d1.open || close.d2.open || close.d3.open);
        Assert.True(close.closeColl.enabled && Gone(close));
        Enter(open);
        // The 14.9 and 0.2 split brackets the delay: the door is still shut 14.9 s after entry and
        // is open and unlocked by 15.1 s.
        Run(14.9f);
        Assert.False(d.open);
        Run(0.2f);
        Assert.True(d.open && !d.isLocked && Gone(open));
        Assert.Contains(open.openSound, sound.played);
        // open02 opens d1 at once and d2 within 0.12 s. It opens d3 and enables enemySpawnCol
        // within a further 0.2 s, then removes hideWall and itself within another 1.25 s.
        Enter(open02);
        Assert.True(open02.d1.open);
        Assert.False(open02.d2.open);
        Run(0.12f);
        Assert.True(open02.d2.open);
        Assert.False(open02.d3.open || open02.enemySpawnCol.enabled);
        Run(0.2f);
        Assert.True(open02.d3.open && open02.enemySpawnCol.enabled);
        Run(1.25f);
        Assert.True(Gone(open02.hideWall) && Gone(open02));
    }
}
