/*
 * Drives a close-up item view. LookingItem freezes movement, interaction and icons, shows
 * lookedItem with a hide button and rotLight, then deactivates this object. ExitLookItem reverses
 * each of those changes, moves OBJ to layer 8 and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spoon : MonoBehaviour {

    //移動スクリプトの取得
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;

    public GameObject OBJ;

    public AudioClip pickupSound;
    public AudioSource AS;

    public Interact interact;

    public GameObject Icons;

    public GameObject lookedItem;
    public GameObject hideButton;

    public Light rotLight;

    // Use this for initialization
    void Start () {
    }

    public void LookingItem()
    {
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        interact.enabled = false;
        Icons.SetActive(false);
        lookedItem.SetActive(true);
        hideButton.SetActive(true);
        rotLight.enabled = true;

        // This deactivates the pickup object itself while the close-up is showing; the frozen
        // controls stay off until ExitLookItem runs.
        this.gameObject.SetActive(false);
    }

    public void ExitLookItem()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        Icons.SetActive(true);
        lookedItem.SetActive(false);
        hideButton.SetActive(false);
        rotLight.enabled = false;

        // Layer 8 is the first user layer index in Unity, since 0 to 7 are built in.
        OBJ.layer = 8;


        // The object is destroyed rather than reactivated, so the close-up can be opened only
        // once.
        Destroy(this.gameObject);
    }
}
