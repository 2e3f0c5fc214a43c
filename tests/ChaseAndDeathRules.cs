/*
 * Adds rule-level cases to the enemy, death, door and note test classes: each test wires a few
 * game scripts together, calls Frame once before any trigger, key or time step, then drives Enter,
 * Leave, Use, hide calls and Run steps. The asserts check enabled and active flags, sounds played
 * and the active scene, often on both sides of a short step so that a timing rule is pinned
 * between two values.
 */
using UnityEngine;
using Xunit;

public partial class EnemyTests
{
    [Fact]
    public void ChaseOffGivesUpOnlyOutOfSightAndOnlyDuringAChase()
    {
        var mgr = Scene1Chase();
        var off = mgr.chaseOff;
        Frame();
        mgr.Chasing();
        Enter(off);
        Run(3);
        Assert.True(off.inSight && mgr.chasing.enabled && off.gameObject.activeSelf);
        Leave();
        Run(1);
        Assert.True(mgr.chasing.enabled);
        // Run(1) then Run(0.2f) after Leave bracket the give-up: the chase is still on at 1 and is
        // off, with the trigger object switched off, by 1.2.
        Run(0.2f);
        Assert.False(mgr.chasing.enabled || off.gameObject.activeSelf);
        // Turned back on with no chase running, the trigger must end nothing: after 3 it is still
        // active and patrol is the enabled mode.
        off.gameObject.SetActive(true);
        Run(3);
        Assert.True(off.gameObject.activeSelf && mgr.patrol.enabled);
    }

    [Fact]
    public void EnteringTheChaseTriggerMidChaseKeepsTheChaseSpeed()
    {
        Enemy();
        var changing = Make<ChangingWayPoints>();
        changing.agent = agent;
        changing.patrol = On<Patrol>(enemy);
        changing.patrol.points = new[] { Point(50, 5) };
        changing.patrol.enabled = false;
        changing.chaseOff = Make<ChaseOff>();
        changing.goToPlayer = Make<GoToPlayer>();
        changing.goToPlayer.enabled = false;
        // Set before the Enter so the assert shows that entering the trigger leaves the speed
        // unchanged.
        agent.speed = 3;
        Frame();
        Enter(changing);
        Assert.Equal(3f, agent.speed);
        Assert.True(changing.chaseOff.enabled);
        Assert.False(changing.goToPlayer.enabled);
    }

    [Fact]
    public void EnemyDoesNotSeeThePlayerBehindSomething()
    {
        var mgr = Scene1Chase();
        var ray = Make<NewRay>(false);
        ray.mgr = mgr;
        // A disabled collider fails Working, so Physics leaves it out of raycasts and trigger
        // pairs.
        ray.GetComponent<BoxCollider>().enabled = false;
        ray.transform.position = new Vector3(0, 0, -5);
        var wall = new GameObject("wall");
        // With the default unit size the wall's box spans z -2.5 to -1.5 and x, y -0.5 to 0.5,
        // across the z axis between the ray object at z -5 and the origin.
        wall.transform.position = new Vector3(0, 0, -2);
        wall.AddComponent<BoxCollider>();
        Run(1);
        Assert.False(mgr.chasing.enabled);
        // An inactive object's collider fails Working at once, so one Frame is enough for the line
        // to clear.
        wall.SetActive(false);
        Frame();
        Assert.True(mgr.chasing.enabled);
    }
}

public partial class DeathTests
{
    [Fact]
    public void DeathRunsOnceHoweverManyHits()
    {
        var damage = Make<Damage>();
        var health = damage.playerHealth = Make<PlayerHealth>();
        var area = Make<FemaleDamageAera>();
        area.health = health;
        Frame();
        // Hits from the two sources add up: damage, area, damage reach the third stage.
        Hit(damage);
        Hit(area);
        Hit(damage);
        Assert.True(health.damage3);
        Hit(area);
        Hit(damage);
        // Later hits do not repeat the death: the health source has played once, while the area
        // plays once per hit, twice in all.
        Assert.Single(health.audioSource.played);
        Assert.Equal(2, area.audioSource.played.Count);
        Run(1.25f);
        Assert.Equal("99_GameOver", ActiveScene);
    }

    [Fact]
    public void Scene3TouchWarnsFirstAndKillsOnlyOnTheNextTouch()
    {
        var touch = Make<Scene3_EnemyColl_deth>();
        touch.dyingCode = Make<Dying_Scene3>();
        touch.dyingCode.eventOBJ.SetActive(false);
        Frame();
        Enter(touch);
        // The first touch ends with Leave, so after 3 nothing has killed and the collider stays on
        // for a second touch.
        Leave();
        Run(3);
        Assert.True(touch.fs && touch.GetComponent<BoxCollider>().enabled);
        Assert.False(touch.dyingCode.eventOBJ.activeSelf);
        Enter(touch);
        // A second touch needs only 0.2 to start the death event, and only one sound is played
        // over both touches.
        Run(0.2f);
        Assert.True(touch.dyingCode.eventOBJ.activeSelf);
        Assert.Single(touch.GetComponent<AudioSource>().played);
    }
}

public partial class DoorTests
{
    [Fact]
    public void Scene5DoorUnlocksWithTheKeyAndThenOpens()
    {
        var door = Usable<Door_S4>();
        door.isLocked = door.hasKey = true;
        door.touch = Make<touchMGR>();
        Frame();
        Use(door);
        Assert.False(door.isLocked || door.open);
        Assert.True(door.touch.usedDoor);
        Assert.Equal(door.unLockSound, door.GetComponent<AudioSource>().played[^1]);
        Use(door);
        Run(2);
        Assert.True(door.open);
        Near(90f, door.transform.eulerAngles.y, 3f);
    }
}

public partial class NoteTests
{
    [Fact]
    public void Scene1NotesStageTheirEventsOnlyOnTheFirstClose()
    {
        var note = Make<Note_EV_Scene01>();
        note.door = Make<Door>();
        note.radioSwitch = Make<RadioSwitch>();
        var note2 = Make<Note_EV2_Scene01>();
        note2.door = note.door;
        note.door.open = true;
        Frame();
        note.HideNoteImage_01();
        note2.HideNoteImage_02();
        Run(0.1f);
        // Off and reopening the door undo what the first close staged, so the second round shows
        // whether closing again stages anything.
        Off(note.deadmans, note2.enemy);
        note.door.open = true;
        note.HideNoteImage_01();
        note2.HideNoteImage_02();
        Run(0.1f);
        Assert.True(note.door.open);
        Assert.False(note.deadmans.activeSelf || note2.enemy.activeSelf);
        Assert.Single(note.noiseAudio.played);
    }
}
