/*
 * Scripts a wake-up and an ending as chains of timed Invoke calls. Awake hides the mobile
 * controls, Start tilts the player, and 1.5 s later PlayerWake stands it up over 2 s before
 * PlayerWake2 hands control back. Eve1, which is public and also fires when 1 is pressed, locks
 * input again and starts Eve2 to Eve5: the player and camera turn, the screen goes black, endmess
 * appears and the title scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene5_EveMGR : MonoBehaviour {

    public GameObject player;
    public GameObject cam;
    public GameObject icons;

    public GameObject black;

    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public CharacterController ctr;

    public Interact interact;

    public Text endmess;

    public GameObject neck;
    public GameObject ls;
    public GameObject la;
    public GameObject lfa;
    public GameObject rs;
    public GameObject ra;
    public GameObject rfa;

    public GameObject enemy;

    /// <summary>
    /// Awake runs before Start, so the joysticks and buttons are hidden before the first frame is
    /// drawn.
    /// </summary>
    private void Awake()
    {
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
    }

    // Use this for initialization
    void Start () {
        // No time is given, so iTween uses its default duration. The 1.5 s Invoke below lets this
        // rotation play before PlayerWake moves the player.
        iTween.RotateTo(player, iTween.Hash("isLocal", true, "x", 8.414, "y", -104.55, "z", 17.808));
        Invoke("PlayerWake", 1.5f);
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown("1"))
        {
            Eve1();
        }

    }

    private void PlayerWake()
    {
        iTween.MoveTo(player, iTween.Hash("isLocal", true, "x", -2.53, "y", 0.99, "z", 2.18, "time", 2f));
        iTween.RotateTo(player, iTween.Hash("isLocal", true, "x", 0, "y", -60.45, "z", 0, "time", 2f));
        // This delay matches the 2 s tweens above, so control returns only once the player has
        // finished standing.
        Invoke("PlayerWake2", 2f);
    }

    private void PlayerWake2()
    {
            playerMob.enabled = true;
            joystickL.enabled = true;
            joystickR.enabled = true;
            buttons.SetActive(true);
            ctr.enabled = true;
    }

    /// <summary>
    /// Besides movement, this also turns off Interact and the icons, which the wake-up steps leave
    /// alone.
    /// </summary>
    public void Eve1()
    {
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        ctr.enabled = false;

        interact.enabled = false;
        icons.SetActive(false);

        // Timeline from Eve1: Eve2 at 1 s, the black screen at 6.5 s, the message at 7.5 s and the
        // title load at 13.5 s.
        Invoke("Eve2", 1f);
    }

    private void Eve2()
    {
        iTween.RotateTo(player, iTween.Hash("isLocal", true, "y", 0, "time", 0.5f, "easeType", "easeInCirc"));
        // The camera turns to local y 180 while the neck tween runs for 10 s. That is longer than
        // the 5.5 s before Eve3, so the black screen appears mid-turn.
        iTween.RotateTo(cam, iTween.Hash("isLocal", true, "x", 0, "y", 180, "time", 0.5f, "easeType", "easeInCirc"));
        iTween.RotateTo(neck, iTween.Hash("isLocal", true, "x", 2.233, "y", 8.638, "z", -7.35, "time", 10f));
        Invoke("Eve3", 5.5f);
    }

    private void Eve3()
    {
        black.SetActive(true);
        Invoke("Eve4", 1f);
    }

    private void Eve4()
    {
        endmess.enabled = true;
        Invoke("Eve5", 6f);
    }

    private void Eve5()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__00Title");
    }
}
