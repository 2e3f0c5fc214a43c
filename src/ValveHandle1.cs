/*
 * Shorter form of ValveHandle without the hasValve flag or the first sound and show step. Valve
 * locks the controls and turns the valve straight to local y 120. Valve3 turns it to 240 after 2.5
 * s, and Valve4 restores control after another 2.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValveHandle1 : MonoBehaviour
{
    public GameObject valve;
    public AudioSource audioSouce;
    public AudioClip fx2;
    public bool usedValve;

    //interactの枠を非表示にするため
    public GameObject icons;
    //追加
    public CharacterController cctr;
    public Interact interact;
    //追加
    public PlayerControllerForMobile playerMob;
    //ジョイスティック
    public Image joystickL;
    public Image joystickR;
    //ボタン
    public GameObject buttons;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The whole sequence lasts 5 s, compared with 7.5 s in ValveHandle.
    /// </summary>
    public void Valve()
    {
        icons.SetActive(false);
        cctr.enabled = false;
        interact.enabled = false;
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);

        audioSouce.PlayOneShot(fx2);
        iTween.RotateTo(valve, iTween.Hash("y", 120f, "isLocal", true));
        Invoke("Valve3", 2.5f);
    }

    public void Valve3()
    {
        audioSouce.PlayOneShot(fx2);
        iTween.RotateTo(valve, iTween.Hash("y", 240f, "isLocal", true));
        Invoke("Valve4", 2.5f);
    }

    public void Valve4()
    {
        // The layer is set to 0 here, but nothing in this class sets a layer before this point.
        gameObject.layer = 0;
        //ここでプレイヤーのコントロールを復活させる
        icons.SetActive(true);
        cctr.enabled = true;
        interact.enabled = true;
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);

        // Set after control is restored.
        usedValve = true;
    }
}
