/*
 * Runs a valve-turning sequence. Valve locks the player controls, shows the valve and plays fx.
 * Valve2 and Valve3 then rotate the valve to local y 120 and then 240, 2.5 s apart. Valve4
 * restores control 7.5 s after Valve started.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValveHandle : MonoBehaviour
{
	public bool hasValve;
	public GameObject valve;
	public GameObject offW;
	public GameObject onW;
	public GameObject waterTrig;
	public GameObject waterTrig2;
	public AudioSource audioSouce;
	public AudioClip fx;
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
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While hasValve is true, Update forces layer 8 every frame, so Valve4 must clear hasValve
		// or layer 0 would be overwritten in the next frame.
		if(hasValve)
		{
			gameObject.layer = 8;
		}
	}

	public void Valve()
	{
        icons.SetActive(false);
        cctr.enabled = false;
        interact.enabled = false;
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        
        audioSouce.PlayOneShot(fx);
		valve.SetActive (true);
		Invoke ("Valve2", 2.5f);
	}

	public void Valve2()
	{
		audioSouce.PlayOneShot (fx2);
		// RotateTo sets an absolute target with no time key, so the valve goes from 0 to 120 and
		// then to 240 over iTween's default duration.
		iTween.RotateTo (valve, iTween.Hash ("y", 120f, "isLocal", true));
		Invoke ("Valve3", 2.5f);
	}

	public void Valve3()
	{
		audioSouce.PlayOneShot (fx2);
		iTween.RotateTo (valve, iTween.Hash ("y", 240f, "isLocal", true));
		Invoke ("Valve4", 2.5f);
	}

	public void Valve4()
	{
		// This object goes to layer 0, and hasValve is cleared further down in the same call, so
		// Update no longer sets it back to 8.
		gameObject.layer = 0;
		//ここでプレイヤーのコントロールを復活させる
		icons.SetActive(true);
		cctr.enabled = true;
		interact.enabled = true;
		playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
		hasValve = false;
		usedValve = true;
	}
}
