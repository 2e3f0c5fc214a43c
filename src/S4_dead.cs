/*
 * Plays the player's death sequence when this component is enabled: it cuts the mobile controls
 * and UI, then poses the camera and body bones in timed steps before showing the death image.
 * OnEnable starts the chain, and each step schedules the next after 1 second, so the image appears
 * about 3 seconds after enabling.
 */
using UnityEngine;
using UnityEngine.UI;

public class S4_dead : MonoBehaviour
{
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public Interact interact;
    public GameObject neck, ls, la, la2, rs, ra, ra2, hips, spine, icons;
    public GameObject maincam, dethIMG;
    public CrouchForMobile crouch;
    public Transform player;

    void Start()
    {
        
    }

    /// <summary>
    /// This runs on every enable, so disabling and re-enabling the component replays the whole
    /// sequence.
    /// </summary>
    void OnEnable()
    {
        // Only the crouching case changes the scale; a standing player keeps its current scale.
        if(crouch.isCrouch)
        {
            player.localScale = new Vector3(0.8f, 1, 0.8f);
        }
        
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        interact.enabled = false;
        icons.SetActive(false);
        // Only x is given here, which levels the camera pitch over 0.2 s before the fall starts.
        iTween.RotateTo(maincam, iTween.Hash("isLocal", true, "x", 0f, "time", 0.2f));
        
        iTween.RotateTo(neck, iTween.Hash("isLocal", true, "x", 21.768f, "y", 0.113f, "z", 1.064f));

        Invoke("K3", 1.0f);
    }

    void K3()
    {
        // is 倒れる時のgameobject
        iTween.RotateTo(maincam, iTween.Hash("isLocal", true, "x", -41.565f, "y", -16.314f, "z", 10.27f));
        // These tweens pass no time key, so iTween's default duration applies.
        iTween.MoveTo(maincam, iTween.Hash("isLocal", true, "x", 0.902f, "y", -0.252f, "z", -0.417f));

        iTween.RotateTo(neck, iTween.Hash("isLocal", true, "x", 35.273f, "y", 12.716f, "z", 13.820f));

        iTween.MoveTo(hips, iTween.Hash("isLocal", true, "x", -0.470f, "y", 0.55f, "z", 0.31f));
        iTween.RotateTo(hips, iTween.Hash("isLocal", true, "x", 0.014f, "y", -26.850f, "z", 0.019f));
        iTween.RotateTo(spine, iTween.Hash("isLocal", true, "x", 7.988f, "y", -0.003f, "z", -0.025f));

        iTween.RotateTo(ls, iTween.Hash("isLocal", true, "x", 95.648f, "y", -2.8969f, "z", 75.0699f));
        iTween.RotateTo(rs, iTween.Hash("isLocal", true, "x", 99.7909f, "y", 53.255f, "z", -59.776f));

        Invoke("K4", 1.0f);
    }
    void K4()
    {
        // The right shoulder was already turned in K3; this moves it further as the arms settle.
        iTween.RotateTo(rs, iTween.Hash("isLocal", true, "x", 103.427f, "y", 47.8969f, "z", -72.734f));
        iTween.RotateTo(ra, iTween.Hash("isLocal", true, "x", 45.934f, "y", 14.973f, "z", 90.178f));
        iTween.RotateTo(ra2, iTween.Hash("isLocal", true, "x", -2.247f, "y", 18.965f, "z", 75.397f));
        Invoke("K5", 1.0f);
    }

    void K5()
    {
        // This is the final step, and nothing further is scheduled.
        dethIMG.SetActive(true);
    }
}
