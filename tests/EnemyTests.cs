/*
 * Tests enemy AI scripts: patrol and chase switching, sight checks, dumpster hiding, walk
 * animation, spawn and removal triggers, and warps. Enemy places an enemy with a NavMeshAgent in
 * the shared enemy and agent fields, which the tests hand to each script. Scene1Chase wires one
 * Patrol, Chasing, EnemyManager and ChaseOff around that agent, and two tests start from it. Time
 * is advanced with Frame and Run, and each step checks agent destination, speed and enabled flags.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public partial class EnemyTests : Scene
{
    /// <summary>
    /// xUnit creates a fresh instance for every test, so these stay null until Enemy is called in
    /// that test.
    /// </summary>
    protected GameObject enemy;
    protected NavMeshAgent agent;

    protected void Enemy()
    {
        enemy = Mover("Enemy");
        // x = 50 is the same x as the Point(50, ±5) waypoints used for patrols.
        enemy.transform.position = new Vector3(50, 0, 0);
        agent = enemy.AddComponent<NavMeshAgent>();
    }

    /// <summary>
    /// Makes a bare transform at (x, 0, z) to serve as a patrol point.
    /// </summary>
    protected Transform Point(float x, float z)
    {
        var t = new GameObject("waypoint").transform;
        t.position = new Vector3(x, 0, z);
        return t;
    }

    /// <summary>
    /// Chasing starts disabled and ChaseOff's game object inactive, so a test must trigger a chase
    /// to see them switch on. ChaseOff gets the same agent, patrol, chasing and EnemyManager that
    /// the manager uses.
    /// </summary>
    protected EnemyManager_Scene1 Scene1Chase()
    {
        Enemy();
        var mgr = Make<EnemyManager_Scene1>();
        mgr.agent = agent;
        mgr.patrol = On<Patrol>(enemy);
        mgr.patrol.points = new[] { Point(50, 5), Point(50, -5) };
        mgr.chasing = On<Chasing>(enemy);
        mgr.chasing.agent = agent;
        mgr.chasing.target = player.transform;
        mgr.chasing.enabled = false;
        mgr.enemyMgr = Make<EnemyManager>();
        mgr.chaseOff = Make<ChaseOff>();
        mgr.chaseOff.chasing = mgr.chasing;
        mgr.chaseOff.patrol = mgr.patrol;
        mgr.chaseOff.agent = agent;
        mgr.chaseOff.enemyMgr = mgr.enemyMgr;
        mgr.chaseOff.gameObject.SetActive(false);
        return mgr;
    }

    [Fact]
    public void PatrolAndChaseScene1()
    {
        var mgr = Scene1Chase();
        var patrol = mgr.patrol;
        var changing = Make<ChangingWayPoints>();
        changing.agent = agent;
        changing.patrol = patrol;
        changing.chaseOff = mgr.chaseOff;
        changing.goToPlayer = On<GoToPlayer>(enemy);
        changing.goToPlayer.agent = agent;
        changing.goToPlayer.target = player.transform;
        changing.goToPlayer.enabled = false;
        var start = Make<ScareManMoveStart>();
        start.patrol = patrol;
        var off = Make<Scene02OffPTR>();
        // Patrol is off after the first frame, and the enemy does not move for 2 s until
        // ScareManMoveStart is entered.
        Frame();
        Assert.False(patrol.enabled);
        var standing = enemy.transform.position;
        Run(2);
        Assert.Equal(standing, enemy.transform.position);
        Enter(start);
        Assert.True(patrol.enabled);
        // With waypoints at z = 5 and z = -5, the destination flips to the opposite point (z
        // negated) by 1.5 s and is back at the first 3 s later.
        var first = agent.destination;
        Run(1.5f);
        Assert.Equal(-first.z, agent.destination.z);
        Assert.True(System.Math.Abs(enemy.transform.position.z) > 3.5f);
        Run(3);
        Assert.Equal(first, agent.destination);
        // ChangingWayPoints hands the enemy to GoToPlayer at speed 0.8 and acceleration 4.
        // Reaching 0.8 takes 0.2 s and covers about 0.08 units, and the remaining 0.8 s covers
        // 0.64 more, so about 0.72 units clears the 0.7 threshold.
        Enter(changing);
        Assert.False(patrol.enabled || mgr.chaseOff.enabled);
        Assert.True(changing.goToPlayer.enabled);
        Assert.Equal(0.8f, agent.speed);
        Assert.Equal(4f, agent.acceleration);
        var before = Vector3.Distance(enemy.transform.position, player.transform.position);
        Run(1);
        Assert.True(Vector3.Distance(enemy.transform.position, player.transform.position) < before - 0.7f);

        // Set up a chase: GoToPlayer off, ChaseOff on with walk speed 1.5 and Renge 1.
        changing.goToPlayer.enabled = false;
        mgr.chaseOff.enabled = true;
        mgr.chaseOff.walkSpeed = 1.5f;
        mgr.chaseOff.Renge = 1f;
        Leave();
        // Within one frame, Chasing enables the chase, starts the EnemyManager audio and sets the
        // agent's destination to the player's position.
        mgr.Chasing();
        Frame();
        Assert.True(mgr.chasing.enabled && mgr.enemyMgr.audioSource.isPlaying);
        Assert.Equal(player.transform.position, agent.destination);
        // Within 1.2 s ChaseOff ends the chase and patrol resumes. Agent speed and stopping
        // distance take ChaseOff's walkSpeed (1.5) and Renge (1).
        Run(1.2f);
        Assert.False(mgr.chasing.enabled || mgr.enemyMgr.nearTheEnemy || mgr.chaseOff.gameObject.activeSelf);
        Assert.True(patrol.enabled);
        Assert.Equal(1.5f, agent.speed);
        Assert.Equal(1f, agent.stoppingDistance);
        var waypoint = agent.destination;
        Run(5);
        Assert.NotEqual(waypoint, agent.destination);
        // Across both chases, the EnemyManager audio records a single clip.
        mgr.Chasing();
        Run(1);
        Assert.True(mgr.chasing.enabled);
        Assert.Single(mgr.enemyMgr.audioSource.played);

        // GoToNav on a separate Female: with the target moved to z = -890, the female is at z ≈
        // -896.5 after 1 s.
        var female = Mover("Female");
        female.AddComponent<NavMeshAgent>();
        var nav = On<GoToNav>(female);
        nav.target.position = new Vector3(0, 0, -890);
        Run(1);
        Near(-896.5f, female.transform.position.z, 0.1f);
    }

    [Fact]
    public void EnemySeesThePlayer()
    {
        var mgr = Scene1Chase();
        // With its own box collider disabled, only moving the ray from z = -20 to z = -5 starts
        // the chase in this test.
        var ray = Make<NewRay>(false);
        ray.mgr = mgr;
        ray.GetComponent<BoxCollider>().enabled = false;
        ray.transform.position = new Vector3(0, 0, -20);
        var search = Make<Scene1_Enemy_CollScerch>();
        search.mgr = mgr;
        Frame();
        Assert.False(mgr.chasing.enabled);
        ray.transform.position = new Vector3(0, 0, -5);
        Frame();
        Assert.True(mgr.chasing.enabled && mgr.chaseOff.gameObject.activeSelf && mgr.enemyMgr.nearTheEnemy);
        Assert.False(mgr.patrol.enabled);
        // Seeing the player also turns patrol off and sets chase speed to 2.
        Assert.Equal(2f, agent.speed);
        // The ray is disabled and the chase reset so the search trigger's effect is seen on its
        // own.
        ray.enabled = false;
        mgr.chasing.enabled = false;
        // Entering the search trigger restarts the chase and turns off both hideColl and its own
        // box collider.
        Enter(search);
        Assert.True(mgr.chasing.enabled);
        Assert.False(search.hideColl.activeSelf || search.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void DumpsterHidingScene2()
    {
        Enemy();
        var pat = On<Patrol_ver1>(enemy);
        pat.points = new[] { Point(50, 5), Point(50, -5) };
        var go = On<GoToPlayer>(enemy);
        go.agent = agent;
        go.target = player.transform;
        go.enabled = false;
        var mgr = Make<EnemyManager_Scene2>();
        mgr.pat = pat;
        mgr.go = go;
        var area = Make<dumpster_UnenableArea>();
        area.pat = pat;
        var ray = On<NewRay1>(mgr.rayCasts);
        ray.mgr = mgr;
        ray.dumpeEnable = area;
        // With the ray-cast holder at z = -5, the first frame sets area.raycastHit, turns
        // GoToPlayer on and patrol off, and deactivates the holder. It is moved out to z = -500
        // before the next steps.
        mgr.rayCasts.transform.position = new Vector3(0, 0, -5);
        var dump = Usable<Dump_patEnable>();
        dump.pat = pat;
        dump.area = area;
        // Dump_patEnable starts disabled, and entering SpawnOBJTrigger enables it along with
        // spawnOBJ and chaseOffTrig.
        dump.enabled = false;
        var spawn = Make<SpawnOBJTrigger>();
        spawn.dump = dump;
        spawn.spawnOBJ.SetActive(false);
        spawn.chaseOffTrig.enabled = false;
        var door = dump.gameObject.AddComponent<DumpSter_Door>();
        Fill(door);
        door.pat = pat;
        door.go = go;
        door.agent = agent;
        door.rayCasts = mgr.rayCasts;
        door.candleMgr = Make<Crouching_UnScale>();
        door.candleMgr.crouch = Make<CrouchForMobile>();
        door.visibleButton.SetActive(false);
        var hideTrig = Make<Trigger_hide_EnemyPat>();
        hideTrig.agent = agent;
        hideTrig.go = go;
        hideTrig.pat = pat;
        hideTrig.ray = mgr.rayCasts;
        Frame();
        Assert.True(area.raycastHit && go.enabled && !pat.enabled && !mgr.rayCasts.activeSelf);
        mgr.rayCasts.transform.position = new Vector3(0, 0, -500);
        Enter(spawn);
        Assert.True(spawn.spawnOBJ.activeSelf && spawn.chaseOffTrig.enabled && spawn.spawned && spawn.layerOn && dump.enabled);
        Frame();
        // The dumpster's layer follows the enemy: 8 with the enemy outside area, 0 while
        // enemyAreaIn is set, and 8 again after it leaves.
        Assert.Equal(8, dump.gameObject.layer);
        Enter(area, enemy);
        Frame();
        Assert.True(area.enemyAreaIn);
        Assert.Equal(0, dump.gameObject.layer);
        Leave(enemy);
        Frame();
        Assert.False(area.enemyAreaIn);
        Assert.Equal(8, dump.gameObject.layer);

        // Using the door starts hiding: the player is frozen, controls and icons are hidden, and
        // the sight and enemy-position colliders are enabled. By 1.45 s GoToPlayer is paused and
        // aimed at enemyPos and the visible button shows, and 0.5 s later GoToPlayer runs again.
        Use(door);
        Assert.True(door.hiding && Frozen && door.enemysightArea.enabled && door.enemyPosColl.enabled);
        Assert.False(cc.enabled || interact.enabled || icons.activeSelf);
        Run(1.45f);
        Assert.Equal(door.enemyPos, go.target);
        Assert.False(go.enabled || door.candleMgr.enabled || door.enemysightArea.enabled);
        Assert.True(door.visibleButton.activeSelf);
        Run(0.5f);
        Assert.True(go.enabled);
        // PlayerVisible hides the button. Within 2 s hiding ends: control and icons return, patrol
        // and ray casts resume, and GoToPlayer stops with its target back on playerPos.
        door.PlayerVisible();
        Assert.False(door.visibleButton.activeSelf);
        Run(2);
        Assert.True(Free && cc.enabled && interact.enabled && icons.activeSelf && door.candleMgr.enabled);
        Assert.True(pat.enabled && mgr.rayCasts.activeSelf);
        Assert.False(go.enabled || door.hiding);
        Assert.Equal(door.playerPos, go.target);

        // Put the enemy back into a chase so Trigger_hide_EnemyPat has one to end.
        go.enabled = true;
        pat.enabled = false;
        mgr.rayCasts.SetActive(false);
        // The enemy's entry disables the trigger's collider. GoToPlayer is still on at 3.9 s and
        // off by 4.05 s, when patrol and ray casts are back.
        Enter(hideTrig, enemy);
        Assert.False(hideTrig.GetComponent<BoxCollider>().enabled);
        Run(3.9f);
        Assert.True(go.enabled);
        Run(0.15f);
        Assert.False(go.enabled);
        Assert.True(pat.enabled && mgr.rayCasts.activeSelf);
    }

    [Fact]
    public void EnemyWalkAnimation()
    {
        Enemy();
        var animator = enemy.AddComponent<Animator>();
        enemy.AddComponent<BigGuyMoving>();
        // BigGuyMoving drives the animator's Speed float. It reads about 4 after 0.5 s of walking
        // toward a point 10 units away, and 0 after a further 5 s, by which time an agent at speed
        // 2 can have covered those 10 units.
        agent.speed = 2;
        agent.destination = new Vector3(50, 0, 10);
        Run(0.5f);
        Near(4f, animator.GetFloat("Speed"));
        Run(5);
        Assert.Equal(0f, animator.GetFloat("Speed"));
    }

    [Fact]
    public void Male()
    {
        // MaleMoving enables GoToPlayer and removes itself when entered.
        var moving = Make<MaleMoving>();
        moving.go = Make<GoToPlayer>();
        moving.go.enabled = false;
        var destroy = Make<DestroyMale>();
        var male = Mover("Enemy");
        destroy.Male = male;
        Frame();
        Enter(moving);
        Assert.True(moving.go.enabled && Gone(moving));
        // A default Enter leaves the male in place. Only entering with the Male object removes
        // both it and DestroyMale.
        Enter(destroy);
        Assert.False(Gone(male));
        Enter(destroy, male);
        Assert.True(Gone(male) && Gone(destroy));
    }

    [Fact]
    public void Spawns()
    {
        var baba = Make<BaBaSpown>();
        var bom = Make<BomSpawn>();
        var delete = Make<BomDelite>();
        var triggers = Make<TriggersSpawn>();
        // The spawned objects start switched off so each trigger's activation is visible.
        Off(baba.baba, bom.Bom, triggers.Colls);
        var cranks = Make<S4_02_EnemySpawn>();
        cranks.ct1 = Make<CrankTable>();
        cranks.ct2 = Make<CrankTable>();
        cranks.ct3 = Make<CrankTable>();
        cranks.enemy.SetActive(false);
        var s3 = Make<SpawnEnemy_Scene3>();
        s3.thisColl = s3.GetComponent<BoxCollider>();
        s3.thisColl.enabled = false;
        s3.enemy.SetActive(false);
        Frame();
        Enter(baba);
        Enter(bom);
        Enter(triggers);
        Assert.True(baba.baba.activeSelf && bom.Bom.activeSelf && triggers.Colls.activeSelf && Gone(baba) && Gone(bom));
        Enter(delete);
        Assert.False(delete.Bom.activeSelf);
        Assert.True(delete.audioSource.isPlaying && Gone(delete));
        // The crank spawn waits on its tables: the enemy stays off until ct2.used is set, and
        // setting only ct2.used makes it appear within a frame.
        Assert.False(cranks.enemy.activeSelf);
        cranks.ct2.used = true;
        Frame();
        Assert.True(cranks.enemy.activeSelf && Gone(cranks));
        s3.roomDraw = true;
        Enter(s3);
        Assert.True(cc.enabled);
        Assert.False(s3.thisColl.enabled);
        // With roomDraw set, entering leaves the character controller on. Adding lightOm freezes
        // the player on the next frame, the enemy appears by 7.2 s, and control returns within 2 s
        // more.
        s3.lightOm = true;
        Frame();
        Assert.True(Frozen);
        Assert.False(interact.enabled || icons.activeSelf || cc.enabled || s3.thisColl.enabled);
        Run(7.2f);
        Assert.True(s3.enemy.activeSelf);
        Assert.True(Frozen);
        Run(2);
        Assert.True(Free && interact.enabled && icons.activeSelf && cc.enabled && Gone(s3));
    }

    [Fact]
    public void EnemyLeaves()
    {
        // The heartbeat is started first so the test can show the enemy's entry stops it.
        var hyde = Make<EnemyHyde_Scene1>();
        hyde.heatbeat.Play();
        var crash = Make<FemaleCrash>();
        var chaser = Mover("Enemy");
        Frame();
        Enter(hyde, chaser);
        Assert.False(chaser.activeSelf || hyde.heatbeat.isPlaying || hyde.enemy.activeSelf);
        Assert.True(Gone(hyde));
        // FemaleCrash removes its female but stays in the scene itself.
        Enter(crash);
        Assert.True(Gone(crash.female));
        Assert.False(Gone(crash));
    }

    [Fact]
    public void Warps()
    {
        var warp = Make<WarpEnemy>();
        var warp2 = Make<WarpEnemy2>();
        var point = Make<WarpPoint_01>();
        // ypos = 2 is the offset checked at the end: the player's y ends 2 above the warp point.
        point.ypos = 2;
        warp.noise.enabled = warp2.noise.enabled = false;
        Frame();
        // WarpEnemy turns noise on at once and off within 0.2 s. WarpEnemy2 has noise on at 0.2 s
        // and off by 0.3 s.
        Enter(warp);
        Assert.Equal(new Vector3(-28.93f, -0.07f, 3.2f), warp.female.position);
        Assert.True(warp.audioSource.isPlaying && warp.noise.enabled);
        Run(0.2f);
        Assert.False(warp.noise.enabled);
        Assert.True(Gone(warp));
        Enter(warp2);
        Assert.Equal(new Vector3(-28.23f, -0.07f, 6.27f), warp2.female.position);
        Run(0.2f);
        Assert.True(warp2.noise.enabled);
        Run(0.1f);
        Assert.False(warp2.noise.enabled);
        Assert.True(Gone(warp2));
        Enter(point);
        Assert.Equal(point.transform.position.y + 2, player.transform.position.y);
        Assert.True(Gone(point));
    }
}
