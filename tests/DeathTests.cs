/*
 * Drives each death and scare sequence of the game scripts: a test builds the scripts and the
 * objects they refer to, switches off what must start hidden, calls Frame, then fires triggers
 * with Enter, Hit or Press and steps time with Run. It asserts on active flags, enabled
 * components, sounds played and the scene left active. Several tests read the scene name twice, a
 * short step apart, to show that one scene is passed through before the final one.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public partial class DeathTests : Scene
{
    /// <summary>
    /// Enter and Leave in one call, so each Hit counts as a separate touch and the same trigger can
    /// be hit again by the next call.
    /// </summary>
    protected void Hit(Component trigger)
    {
        Enter(trigger);
        Leave();
    }

    [Fact]
    public void Damage()
    {
        var damage = Make<Damage>();
        damage.playerHealth = Make<PlayerHealth>();
        var health = damage.playerHealth;
        Frame();
        Hit(damage);
        Assert.True(health.damage1);
        Assert.False(health.damage2);
        Assert.Equal(damage.attackSound, damage.audioSource.played[^1]);
        Hit(damage);
        Assert.True(health.damage2);
        Assert.False(health.damage3 || health.playerdead);
        Hit(damage);
        Assert.True(health.damage3 && health.playerdead);
        Assert.Contains(health.die, health.audioSource.played);
        // The scene is '__04Scene' at 1.1 and '99_GameOver' 0.1 later, so the game over passes
        // through that scene first; by the first check the camera has dropped to y -0.5.
        Run(1.1f);
        Assert.Equal("__04Scene", ActiveScene);
        Near(-0.5f, health.cam.transform.position.y);
        Run(0.1f);
        Assert.Equal("99_GameOver", ActiveScene);
        // The Transform stub keeps euler angles as they are set, so a turn to -24 reads back as
        // -24 rather than 336.
        Near(-24f, health.cam.transform.eulerAngles.y);
    }

    [Fact]
    public void FemaleGhost()
    {
        var female1 = Make<Female1>();
        // These start off, so the asserts after Enter show that the trigger turns them on.
        female1.noise.enabled = female1.hideEnemyColl.enabled = false;
        Off(female1.female, female1.filtercanvas, female1.obj);
        var area = Make<FemaleDamageAera>();
        area.health = Make<House_PlayerHealth>();
        area.noise.enabled = false;
        var ghost = Mover("Female");
        ghost.AddComponent<UnityEngine.AI.NavMeshAgent>();
        var go = On<GoToPlayer>(ghost);
        var inv = On<invisible>(ghost);
        // The 0.5 interval matches the Run(0.5f) step that ends the invisible phase.
        inv.interval = 0.5f;
        Frame();
        Enter(female1);
        Assert.True(female1.obj.activeSelf && female1.female.activeSelf && female1.filtercanvas.activeSelf && female1.hideEnemyColl.enabled && female1.noise.enabled);
        Assert.False(female1.GetComponent<BoxCollider>().enabled);
        Run(1);
        Assert.False(female1.noise.enabled);
        Hit(area);
        Assert.True(area.health.damage1 && area.noise.enabled && area.audioSource.isPlaying);
        Hit(area);
        Assert.True(area.health.damage2);
        Assert.False(area.health.damage3);
        // Run(3) and then Run(0.5f) split the cycle: the first ends with the ghost invisible and
        // its chase and agent stopped, the second with it visible and chasing again.
        Run(3);
        Assert.False(area.noise.enabled);
        Assert.True(inv.invisibleOBJ);
        Assert.False(inv.body.enabled || go.enabled || ghost.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled);
        Assert.True(inv.damageArea.enabled);
        Run(0.5f);
        Assert.False(inv.invisibleOBJ || inv.damageArea.enabled);
        Assert.True(inv.hair.enabled && go.enabled);
    }

    [Fact]
    public void Scene1DeathRoom()
    {
        var death = Make<Death_Scene1>();
        death.deadCode = Make<Dead1>();
        var cam = death.deadCode.deadcamcode = Make<Dead1Cam>();
        // A time of 0.2 lines up with the first Run(0.2f), after which the camera's audio is
        // playing.
        cam.time = 0.2f;
        death.DeathRoom.SetActive(false);
        Frame();
        Enter(death);
        Assert.True(death.DeathRoom.activeSelf);
        Assert.False(player.activeSelf || icons.activeSelf || death.GetComponent<BoxCollider>().enabled);
        Run(0.2f);
        Assert.False(death.deadCode.female.activeSelf);
        Assert.True(cam.GetComponent<AudioSource>().isPlaying);
        Run(0.1f);
        Assert.False(cam.fil1.enabled);
        Assert.True(cam.noise.enabled);
        // fil1 and noise swap twice: 0.1 later the filter is off and noise is on, 0.2 after that
        // they are back; in all, the game over comes 4.85 after Enter.
        Run(0.2f);
        Assert.True(cam.fil1.enabled);
        Assert.False(cam.noise.enabled);
        Run(4.35f);
        Assert.Equal("99_GameOver", ActiveScene);
    }

    [Fact]
    public void Scene1DeathRoomByKey()
    {
        var key = Make<Scene1_Tes_Eve>();
        key.dead1 = Make<Dead1>();
        key.dead1.deadcamcode = Make<Dead1Cam>();
        Frame();
        // Key 3 starts the Dead1 sequence without any trigger, and the game over follows within
        // 4.7.
        Press("3");
        Assert.False(key.dead1.female.activeSelf);
        Run(4.7f);
        Assert.Equal("99_GameOver", ActiveScene);
    }

    [Fact]
    public void Trapped()
    {
        var trap = Make<DoorClose_Dead>();
        trap.door = Make<Door>();
        trap.door.open = true;
        // The trap copies this value to the door, where it is checked as door.smooth.
        trap.smoothSpeed = 8;
        var blood = trap.blood = Make<OntheBloodSwitch>();
        // A wait of 1 matches the Run(1) after which the second decal shows.
        blood.waitTime = 1;
        blood.cam.AddComponent<NoiseAndScratches>().enabled = false;
        Off(blood.decal01, blood.decal02, blood.decal03, blood.cam, blood.femaleDead);
        Frame();
        Enter(trap);
        Assert.False(trap.door.open);
        Assert.True(trap.door.isLocked && Gone(trap.female) && blood.decal01.activeSelf);
        Assert.Equal(8f, trap.door.smooth);
        Run(1);
        Assert.True(blood.decal02.activeSelf);
        Assert.False(blood.decal03.activeSelf);
        // The steps after Enter add up to 1, 3.05, 3.35 and 4.35: second decal, then third decal
        // with camera and noise, then the dead body, then game over.
        Run(2.05f);
        Assert.True(blood.decal03.activeSelf && blood.cam.activeSelf && blood.cam.GetComponent<NoiseAndScratches>().enabled);
        Assert.False(blood.player.activeSelf || blood.mobileController.activeSelf);
        Run(0.3f);
        Assert.True(blood.femaleDead.activeSelf);
        Run(1);
        Assert.Equal("99_GameOver", ActiveScene);
    }

    [Fact]
    public void Scene1Kill()
    {
        var trigger = Make<DeadTrigger00>();
        trigger.pk.SetActive(false);
        var pk = Make<Scene1_PK>();
        pk.killCode = Make<KillMotion_Scene1>();
        var keys = Make<TestScript>();
        keys.bmKill = Make<KillMotion_Scene1>();
        keys.femaleKill = Make<EndOfScene01_Eve1>();
        Off(pk.killCode.eventOBJ, keys.bmKill.eventOBJ, keys.femaleKill.eventOBJ);
        Frame();
        Enter(trigger);
        Assert.True(Frozen && trigger.pk.activeSelf);
        Assert.False(icons.activeSelf || trigger.cam.activeSelf || trigger.GetComponent<BoxCollider>().enabled);
        Enter(pk);
        Assert.True(pk.killCode.eventOBJ.activeSelf);
        Assert.False(pk.GetComponent<BoxCollider>().enabled);
        // Keys 1 and 2 each start their own kill event at once, with no Frame between the press
        // and the check.
        Press("1");
        Assert.True(keys.bmKill.eventOBJ.activeSelf);
        Press("2");
        Assert.True(keys.femaleKill.eventOBJ.activeSelf);
    }

    [Fact]
    public void Scene3Touch()
    {
        var touch = Make<Scene3_EnemyColl_deth>();
        touch.dyingCode = Make<Dying_Scene3>();
        touch.dyingCode.eventOBJ.SetActive(false);
        Frame();
        Enter(touch);
        // The player stays in the trigger: 0.2 after Enter the sound plays, but the death event
        // waits until 1.5.
        Run(0.2f);
        Assert.True(touch.fs && touch.GetComponent<AudioSource>().isPlaying);
        Assert.False(touch.dyingCode.eventOBJ.activeSelf);
        Run(1.3f);
        Assert.True(touch.dyingCode.eventOBJ.activeSelf);
    }

    [Fact]
    public void Scene4Death()
    {
        var kill = Make<S4_PlayerKill>();
        kill.mgr = Make<S4_EnemyMGR>();
        kill.mgr.camFrontEnemy.SetActive(false);
        var dead = Make<S4_dead>();
        dead.crouch = Make<CrouchForMobile>();
        dead.crouch.isCrouch = true;
        dead.dethIMG.SetActive(false);
        dead.gameObject.SetActive(false);
        // The player starts crouched at a y scale of 0.5; once the death object turns on, only y
        // is restored, to 1.
        player.transform.localScale = new Vector3(0.8f, 0.5f, 0.8f);
        Frame();
        Enter(kill);
        Assert.False(kill.mgr.enemyOBJ.activeSelf || kill.GetComponent<BoxCollider>().enabled);
        Assert.True(kill.mgr.camFrontEnemy.activeSelf);
        dead.gameObject.SetActive(true);
        // Checked right after SetActive with no Frame, since the stub's SetActive refreshes the
        // object's scripts at once.
        Assert.Equal(new Vector3(0.8f, 1, 0.8f), player.transform.localScale);
        Assert.True(Frozen);
        Assert.False(interact.enabled || icons.activeSelf);
        Run(2.9f);
        Assert.False(dead.dethIMG.activeSelf);
        // The death image appears between 2.9 and 3.05 after activation.
        Run(0.15f);
        Assert.True(dead.dethIMG.activeSelf);
    }

    [Fact]
    public void ChokeScare()
    {
        var scare = Make<ScareTrigger02A3>();
        scare.noise.enabled = false;
        scare.anim = scare.bigGuy.AddComponent<Animator>();
        Off(scare.bigGuy, scare.scareCam, scare.damage);
        var blur = Mover("Finish").AddComponent<Blur>();
        blur.enabled = false;
        Frame();
        Enter(scare);
        Assert.True(Gone(player) && scare.bigGuy.activeSelf && scare.scareCam.activeSelf && scare.noise.enabled && scare.audio2.isPlaying);
        Assert.False(icons.activeSelf);
        Run(0.1f);
        Assert.False(scare.noise.enabled);
        Run(0.65f);
        Assert.True(scare.anim.GetBool("Attack"));
        Run(1.1f);
        Assert.True(scare.damage.activeSelf && blur.enabled);
        Assert.Contains(scare.fX, scare.audioSource.played);
        Run(1);
        // This sequence passes through '__04Scene' to 'LoadToScene02', not to game over.
        Assert.Equal("__04Scene", ActiveScene);
        Run(0.1f);
        Assert.Equal("LoadToScene02", ActiveScene);
    }

    [Fact]
    public void ScreamAndGameOver()
    {
        var scream = Make<Scream>();
        scream.gameObject.SetActive(false);
        var wait = Make<WaitForDeath>();
        wait.waitTime = 1;
        wait.waitTime2 = 2;
        wait.enemyhidecoll.SetActive(false);
        Frame();
        Enter(wait);
        Assert.True(wait.enemyhidecoll.activeSelf);
        // waitTime 1 and waitTime2 2 match the next two steps: the sound at 1, then the object
        // switching itself off 2 later.
        Run(1);
        Assert.True(wait.fxsource1.isPlaying);
        Run(2);
        Assert.False(wait.gameObject.activeSelf);
        scream.gameObject.SetActive(true);
        // Activation alone plays exactly one sound, fx, and fx2 follows one step later.
        Assert.Equal(new[] { scream.fx }, scream.AS.played);
        Run(1);
        Assert.Equal(scream.fx2, scream.AS.played[^1]);
        Run(1.9f);
        Assert.Equal("__04Scene", ActiveScene);
        Run(0.1f);
        Assert.Equal("99_GameOver", ActiveScene);
        // After a fresh scene list, a lone ToGameOverScene on a new object reaches '99_GameOver'
        // within one Frame.
        Engine.Reset("__00Title", "99_GameOver");
        new GameObject("game over").AddComponent<ToGameOverScene>();
        Frame();
        Assert.Equal("99_GameOver", ActiveScene);
    }
}
