/*
 * Stages a scripted encounter. Once roomDraw and lightOm are both true, Update enables thisColl.
 * When the player enters, interaction, input and the character controller are locked. camEvent
 * then walks and turns the player and tilts the camera, camEvent2 shows the enemy and spins the
 * player around, and camEvent3 restores control, moves bathWall and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnEnemy_Scene3 : MonoBehaviour {

    //Enemyのオブジェトを格納する
    public GameObject enemy;

    //カメラ演出用
    public GameObject player;
    public GameObject cam;
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;

    public Interact interact;
    public GameObject icons;

    public bool lightOm;

    public bool roomDraw;

    public CharacterController cctr;

    public GameObject bathWall;

    public BoxCollider thisColl;

    // Use this for initialization
    void Start () {
     
    }

    // Update is called once per frame
    void Update () {

        // This check runs every frame, so the collider is enabled on any frame where both flags
        // are true together.
        if(roomDraw && lightOm)
        {
            thisColl.enabled = true;
        }

    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player" )
        {
            // Disabling this object's BoxCollider stops further OnTriggerEnter calls from it while
            // the sequence runs.
            GetComponent<BoxCollider>().enabled = false;
            interact.enabled = false;
            icons.SetActive(false);
            // The CharacterController is disabled so the iTween moves below are not fought by the
            // controller.
            cctr.enabled = false;

            //プレイヤー動けなくしとく
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);

            //遅延時間を入れる
            Invoke("camEvent", 0.2f);
        }
    }

    void camEvent()
    {
        iTween.MoveTo(player, iTween.Hash("x", 56.81f, "z", -3.825f, "time", 5f, "easeType", "easeOutCubic"));
        iTween.RotateTo(player, iTween.Hash("y", 90f, "time", 5f));
        iTween.RotateTo(cam, iTween.Hash("x", 17.5f, "isLocal", true, "time", 5f, "easeType", "easeInCubic"));

        // Timeline from entry: camEvent at 0.2 s, the 5 s tweens end at 5.2 s, the enemy appears
        // at 7.2 s and control returns at 9.2 s.
        Invoke("camEvent2", 7f);
    }

    void camEvent2()
    {
        enemy.SetActive(true);
        // With no isLocal key, this turns the player to world y -90, facing opposite to the y 90
        // set in camEvent.
        iTween.RotateTo(player, iTween.Hash("y", -90f, "time", 0.5f));

        Invoke("camEvent3", 2f);
    }

    void camEvent3()
    {
        interact.enabled = true;
        icons.SetActive(true);
        cctr.enabled = true;
        //プレイヤー動けるようにしとく
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        iTween.MoveTo(bathWall, iTween.Hash("z", -0.64f, "isLocal", true));


        // Destroying the GameObject removes this trigger and its pending logic, so the encounter
        // cannot replay.
        Destroy(gameObject);

    }
}
