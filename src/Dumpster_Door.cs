/*
 * Chains timed iTween steps through Invoke for hiding in a dumpster and leaving it. Open_Hide
 * opens the lid and locks out input. Hiding moves the player and candle in. Hiding2 lowers the
 * camera, closes the lid, shows visibleButton and sends go toward enemyPos. PlayerVisible reverses
 * this through Visible, Visible2 and Visible3. Visible3 restores the controls, points go back at
 * playerPos and enables pat. Input stays locked from Open_Hide until Visible3.
 */
using UnityEngine;
using UnityEngine.UI;

public class DumpSter_Door : MonoBehaviour
{
    public float openX;
    public float openX2;
    public float closeX;
    public float closeX2;
    public float closeY;
    public float closeZ;
    public GameObject player;
    public GameObject cam;
    public GameObject candle;
    public bool hiding = false;

    //表から見る
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public CharacterController charaCTR;
    public Interact interact;
    public GameObject icons;
    public GameObject visibleButton;
    public float hidePosX;
    public float hidePosY;
    public float hidePosZ;
    public float hideRotY;
    public float camHidePosY;
    public float camHidRotX;
    public float visPosX;
    public float visPosY;
    public float visPosZ;
    public float visRotY;
    public float camVisPosY;
    public float camVisRotX;
    public BoxCollider enemysightArea;
    public Enemy_NoChaise_Hide enemySeeing;
    public GoToPlayer go;
    public Patrol_ver1 pat;
    public UnityEngine.AI.NavMeshAgent agent;
    public Transform enemyPos;
    public Transform playerPos;
    public AudioSource audioSource;
    public AudioClip fx;
    public AudioClip fx2;
    public BoxCollider enemyPosColl;
    public GameObject rayCasts;
    public Crouching_UnScale candleMgr;

    void Start()
    {
        
    }

   
    /// <summary>
    /// The hiding flag is set here and cleared in Visible3 but is not read in this class.
    /// </summary>
    public void Open_Hide()
    {
        hiding = true;
        audioSource.PlayOneShot(fx);
        iTween.RotateTo(this.gameObject, iTween.Hash("x", openX, "isLocal", true, "time", 0.8f));
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        // The CharacterController stays off through every player move that follows and is switched
        // back on only in Visible3.
        charaCTR.enabled = false;
        icons.SetActive(false);
        interact.enabled = false;
        enemysightArea.enabled = true;
        enemyPosColl.enabled = true;
        // The 0.6 s delay lets most of the 0.8 s lid opening run before the player moves.
        Invoke("Hiding", .6f);
    }

    void Hiding()
    {
        iTween.MoveTo(player, iTween.Hash("x", hidePosX, "y", hidePosY, "z", hidePosZ, "time", .6f));
        iTween.RotateTo(player, iTween.Hash("y", hideRotY));

        iTween.MoveTo(candle, iTween.Hash("isLocal", true, "X", .24, "y", -1.1));

        Invoke("Hiding2", .8f);
    }

    void Hiding2()
    {
        // This stops Crouching_UnScale from overwriting the candle position set in Hiding;
        // Visible3 turns it back on.
        candleMgr.enabled = false;
        iTween.MoveTo(cam, iTween.Hash("y", camHidePosY, "isLocal", true));
        iTween.RotateTo(cam, iTween.Hash("x", camHidRotX, "isLocal", true));
        iTween.RotateTo(this.gameObject, iTween.Hash("x", closeX, "isLocal", true));
        // The sight area is enabled only for the 1.4 s between Open_Hide and this step.
        enemysightArea.enabled = false;
        visibleButton.SetActive(true);
        go.target = enemyPos;
        go.enabled = false;
        // go is switched off and its path cleared before the target change. Enemy_Pat switches it
        // on 0.5 s later, so it starts a new path toward enemyPos.
        agent.ResetPath();
        Invoke("Enemy_Pat", .5f);
    }

    void Enemy_Pat()
    {
        go.enabled = true;

    }

    public void PlayerVisible()
    {
        // Hiding the button first keeps it from being pressed again while the exit is still
        // running.
        visibleButton.SetActive(false);
        audioSource.PlayOneShot(fx2);
        iTween.RotateTo(this.gameObject, iTween.Hash("x", openX2, "isLocal", true));
        Invoke("Visible", .6f);
    }

    void Visible()
    {

        // Y is set to 1.57 here; visPosY is applied only later, in Visible2.
        iTween.MoveTo(player, iTween.Hash("x", visPosX, "y", 1.57, "z", visPosZ));
        iTween.RotateTo(player, iTween.Hash("y", visRotY));

        Invoke("Visible2", .8f);
    }

    void Visible2()
    {

        iTween.MoveTo(cam, iTween.Hash("y", camVisPosY, "isLocal", true));
        iTween.RotateTo(cam, iTween.Hash("x", camVisRotX, "isLocal", true));
        iTween.RotateTo(this.gameObject, iTween.Hash("x", closeX2, "isLocal", true, "time", .5f));
        iTween.MoveTo(player, iTween.Hash("y", visPosY));
        Invoke("Visible3", .5f);
    }

    void Visible3()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        charaCTR.enabled = true;
        icons.SetActive(true);
        interact.enabled = true;
        candleMgr.enabled = true;
        // go now points at playerPos but is left disabled, so after leaving the enemy patrols
        // through pat instead of chasing.
        go.target = playerPos;
        go.enabled = false;
        rayCasts.SetActive(true);
        agent.ResetPath();
        pat.enabled = true;
        hiding = false;
    }
}
