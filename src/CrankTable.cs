/*
 * Runs a crank interaction on a table. The first UseCrank call shows the crank and locks out
 * mobile input and the UI. One second later UseCrank2 spins the crank and the table. After
 * rotTime2 seconds UseCrank3 gives control back. The used flag decides the branch, so every later
 * call hides the crank and swaps layers between this table and the two others. The "2" key fires
 * the same path as an outside call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrankTable : MonoBehaviour
{
    public GameObject crank;
    public GameObject icons;
    public GameObject cranktable;
    public GameObject otherTable1;
    public GameObject otherTable2;
    public float rotTime;
    public float rotTime2;
    public AudioSource audioSource;
    public AudioClip fx;
    public AudioClip fx2;
    public bool used = false;

    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public Interact interact;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding it triggers once.
        if (Input.GetKeyDown("2"))
        {
            UseCrank();
        }
    }

    //テーブルクランク発動
    public void UseCrank()
    {
        // Nothing here resets used, so the first branch runs at most once.
        if (!used)
        {
            
            crank.SetActive(true);
            audioSource.PlayOneShot(fx);
            used = true;
            icons.SetActive(false);
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            // Invoke looks the method up by name, so renaming UseCrank2 stops this step without a
            // compile error.
            Invoke("UseCrank2", 1f);

        }
        else
        {

            crank.SetActive(false);
            audioSource.PlayOneShot(fx);
            //机の裏に行ける。隠れやすくなる
            this.gameObject.layer = 0;
            otherTable1.layer = 8;
            otherTable2.layer = 8;

        }
    }

    void UseCrank2()
    {
        audioSource.PlayOneShot(fx2);
        // iTween RotateBy takes whole turns, so the crank makes 3 turns over rotTime and the table
        // -5 turns about y over rotTime2.
        iTween.RotateBy(crank, iTween.Hash("x", 3, "easeType", "linear", "time", rotTime));
        iTween.RotateBy(cranktable, iTween.Hash("y", -5, "easeType", "linear", "time", rotTime2));
        //机の裏に行けない。エリアからも出られないので詰まったような状態になる
        otherTable1.layer = 0;
        otherTable2.layer = 0;
        // Controls come back when the table turn ends; if rotTime is longer than rotTime2, the
        // crank is still spinning then.
        Invoke("UseCrank3", rotTime2);
    }

    void UseCrank3()
    {
        icons.SetActive(true);
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
    }

}
