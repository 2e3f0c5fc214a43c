/*
 * Opens a vent with two tools. OpenTheVent reads four flags and chooses a sequence: a single-tool
 * animation that uses up that tool, or Open, which plays the wrench and then the shovel. Each
 * sequence moves the player to a fixed pose and disables input until its Invoke chain ends. When
 * both tools are applied, ItemsDestroy snaps this object to its open pose and EndOfCode ends
 * interaction.
 */
using UnityEngine;
using UnityEngine.UI;

public class VentCrash : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip wrenchFX;
    public AudioClip shovelFX;
    public AudioClip openFX;

    /// <summary>
    /// Set while a tool is held; Wrench.GetWrench sets hasWrench. Each single-tool branch clears
    /// its own flag.
    /// </summary>
    public bool hasWrench = false;
    public bool hasShovel = false;

    /// <summary>
    /// Set once a tool is applied; when both are set, the finishing step calls ItemsDestroy.
    /// </summary>
    public bool usedWrench = false;
    public bool usedShovel = false;

    public GameObject shovelAction;
    public GameObject wrenchAction;

    public GameObject hex;
    public GameObject hex2;

    public GameObject player;
    public GameObject cam;

    public GameObject Icon;

    public Image joyL;
    public Image joyR;
    public GameObject buttons;

    public PlayerControllerForMobile playerMob;

    /// <summary>
    /// Branches are tested in order, and the first match wins. Wrench first: the third branch uses
    /// the wrench, and the shovel later takes the second branch, after which ShovelImageFalse
    /// finishes. Shovel first: a later wrench fails the third branch because usedShovel is true, so
    /// the last branch runs Open.
    /// </summary>
    public void OpenTheVent()
    {
        if (hasWrench == false && hasShovel == false)
        {
            print("No Items");
        }
        else if (hasWrench == false && hasShovel == true)
        {
            print("ShovelAction but not Open Wrench is none");
            usedShovel = true;
            hasShovel = false;
            ShavelAction();
        }
        else if (hasWrench == true && hasShovel == false && usedShovel == false)
        {
            print("WrenchAction but Shovel is none");
            usedWrench = true;
            hasWrench = false;
            WrenchAction();
        }
        else if (hasWrench == true && hasShovel == true)
        {
            print("WrenchAction → ShovelAction");
            // Both tools held: Open plays the wrench and then the shovel and finishes without
            // changing any flag.
            Open();
        }
        else if (usedWrench == true && hasShovel == true)
        {
            print("ShovelAction");
            ShavelAction();
        }
        else if (hasWrench == false && usedShovel == true)
        {
            print("Wrenchaction");
        }
        else if (hasWrench == true && usedShovel == true)
        {
            print("Wrenchaction");
            Open();
        }
    }

    /// <summary>
    /// Uses the same player pose and input lock as the other sequences and swings the shovel for
    /// 1.5 s. ShovelImageFalse then restores input and finishes only if the wrench was already
    /// used.
    /// </summary>
    void ShavelAction()
    {
        iTween.MoveTo(player, iTween.Hash("x", -28.05, "y", 1.08, "z", -21.02, "Time", 1));
        iTween.RotateTo(player, iTween.Hash("x", 0, "y", 180, "z", 0, "Time", 1));
        iTween.RotateTo(cam, iTween.Hash("x", 20, "y", -180, "z", 0, "Time", 1));

        playerMob.enabled = false;
        joyL.enabled = false;
        joyR.enabled = false;
        buttons.SetActive(false);
        Icon.SetActive(false);

        shovelAction.SetActive(true);

        iTween.RotateTo(shovelAction, iTween.Hash("x", -11.006, "y", 35.07, "z", 43.777, "Time", 1.5f));

        audioSource.PlayOneShot(shovelFX);

        Invoke("ShovelImageFalse", 1.5f);
    }

    void WrenchAction()
    {
        iTween.MoveTo(player, iTween.Hash("x", -28.05, "y", 1.08, "z", -21.02, "Time", 1));
        iTween.RotateTo(player, iTween.Hash("x", 0, "y", 180, "z", 0, "Time", 1));
        iTween.RotateTo(cam, iTween.Hash("x", 20, "y", -180, "z", 0, "Time", 1));

        playerMob.enabled = false;
        joyL.enabled = false;
        joyR.enabled = false;
        buttons.SetActive(false);
        Icon.SetActive(false);

        wrenchAction.SetActive(true);

        iTween.RotateTo(wrenchAction, iTween.Hash("z", -58.955, "Time", 2));

        audioSource.PlayOneShot(wrenchFX);

        Invoke("WrenchImageFalse", 2.2f);
    }

    /// <summary>
    /// Like WrenchAction, but its continuation goes on to the shovel instead of restoring input, so
    /// controls stay off until EndOfCode.
    /// </summary>
    void Open()
    {
        iTween.MoveTo(player, iTween.Hash("x", -28.05, "y", 1.08, "z", -21.02, "Time", 1));
        iTween.RotateTo(player, iTween.Hash("x", 0, "y", 180, "z", 0, "Time", 1));
        iTween.RotateTo(cam, iTween.Hash("x", 20, "y", -180, "z", 0, "Time", 1));

        playerMob.enabled = false;
        joyL.enabled = false;
        joyR.enabled = false;
        buttons.SetActive(false);
        Icon.SetActive(false);

        wrenchAction.SetActive(true);

        iTween.RotateTo(wrenchAction, iTween.Hash("z", -58.955, "Time", 2));

        audioSource.PlayOneShot(wrenchFX);

        Invoke("WrenchFalsetoShovelAction", 2.2f);
    }

    //for Open
    void WrenchFalsetoShovelAction()
    {
        wrenchAction.SetActive(false);

        Destroy(hex);
        Destroy(hex2);

        shovelAction.SetActive(true);

        iTween.RotateTo(shovelAction, iTween.Hash("x", -11.006, "y", 35.07, "z", 43.777, "Time", 1.5));

        audioSource.PlayOneShot(shovelFX);

        Invoke("ItemsDestroy", 1.5f);
    }

    void ShovelImageFalse()
    {
        shovelAction.SetActive(false);

        playerMob.enabled = true;
        joyL.enabled = true;
        joyR.enabled = true;
        buttons.SetActive(true);
        Icon.SetActive(true);

        // True only when the wrench was used earlier, which makes this the last step of the
        // wrench-then-shovel order.
        if (usedWrench == true && usedShovel == true)
        {
            ItemsDestroy();
        }
    }

    void WrenchImageFalse()
    {
        playerMob.enabled = true;
        joyL.enabled = true;
        joyR.enabled = true;
        buttons.SetActive(true);
        Icon.SetActive(true);

        wrenchAction.SetActive(false);

        Destroy(hex);
        Destroy(hex2);

        if (usedWrench == true && usedShovel == true)
        {
            ItemsDestroy();
        }
    }

    void ItemsDestroy()
    {
        audioSource.PlayOneShot(openFX);

        Destroy(shovelAction);
        Destroy(wrenchAction);

        iTween.MoveTo(gameObject, iTween.Hash("x", -27.139, "y", 1.398, "z", -20.488, "Time", 0.01));
        iTween.RotateTo(gameObject, iTween.Hash("x", 7.226, "y", 90, "z", 0, "Time", 0.01));

        Invoke("EndOfCode", 0.01f);
    }

    void EndOfCode()
    {
        playerMob.enabled = true;
        joyL.enabled = true;
        joyR.enabled = true;
        buttons.SetActive(true);
        Icon.SetActive(true);

        // Disabling the collider stops further interaction, and Destroy(this) removes only this
        // component, leaving the vent object in place.
        GetComponent<BoxCollider>().enabled = false;

        Destroy(this);
    }

}
