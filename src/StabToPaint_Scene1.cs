/*
 * Plays a timed knife-stab sequence as a chain of Invoke calls, where each step tweens the knife,
 * player or camera with iTween and schedules the next step by name. From Stab to Stab4 takes 0.3 +
 * 0.7 + 0.15 + 0.7 = 1.85 s. Stab4 reads and sets the flags on the StabCounter, so the first,
 * second and third runs end in Stab5A, Stab5B or Stab5C. Each ending turns the light off and
 * re-enables the mobile controller, joystick images, buttons, interaction and icons.
 */
using UnityEngine;
using UnityEngine.UI;

public class StabToPaint_Scene1 : MonoBehaviour
{
    //追加
    public PlayerControllerForMobile playerMob;
    //ジョイスティック
    public Image joystickL;
    public Image joystickR;
    //ボタン
    public GameObject buttons;
    //カメラ追加
    public GameObject cam;
    //collider無効化
	public CharacterController chara;

    //アイコンのバグチェック用
    public GameObject icons;
    public Interact interact;

    //ナイフLocalX
	public float knifeMoveX; 
    //ナイフLocalY
	public float knifeMoveY;
    //ナイフLocalZ
	public float knifeMoveZ;
    //ナイフRocalRotX
	public float knifeRotX;
    //ナイフRocalRotY
	public float knifeRotY;
    //ナイフRocalRotZ
	public float knifeRotZ;
    //刺す時の位置MoveX
	public float stabPosMoveX;
    //刺す時の位置MoveY
	public float stabPosMoveY;
    //刺す時の位置MoveZ
	public float stabPosMoveZ;
    //刺す時の位置RotX
	public float stabPosRotX;
    //刺す時の位置RotY
	public float stabPosRotY;
    //刺す時の位置RotZ
	public float stabPosRotZ;
	//1回刺し戻す場合
	public float knifeMoveX2;
	/// <summary>
	/// These five fields and knifeMoveX2 give the local pose the knife pulls back to, over 0.3 s,
	/// on the second run.
	/// </summary>
	public float knifeMoveY2;
	public float knifeMoveZ2;
	public float knifeRotX2;
	public float knifeRotY2;
	public float knifeRotZ2;

    //Camera
    //カメラMoveX
	public float camMoveX;
    //カメラMoveY
	public float camMoveY;
    //カメラMoveZ
	public float camMoveZ;
    //カメラRotX
	public float camRotX;
    //カメラRotY
	public float camRotY;
    //カメラRotZ
	public float camRotZ;

	//Player
    //プレイヤーMovex
	public float pMoveX;
    //プレイヤーMovey
	public float pMoveY;
    //プレイヤーMovez
	public float pMoveZ;
    //プレイヤーRotx
	public float pRotX;
    //プレイヤーRoty
	public float pRotY;
    //プレイヤーRotz
	public float pRotZ;

	/// <summary>
	/// Every ending step disables this light; nothing in this class enables it again.
	/// </summary>
	public Light lighting;
	public GameObject closeButton;
	/// <summary>
	/// Hidden when the stab starts and again in every ending step.
	/// </summary>
	public GameObject knifePos;
	public GameObject knife;
	public GameObject blood;
	public AudioSource audioSource;
	public AudioClip knifeFx;
	public AudioClip knifeFx2;
	public AudioClip breath;
	public AudioClip breath2;
	public AudioClip fx;
	/// <summary>
	/// Holds the firstAct, secondAct and thirdAct flags that Stab4 reads and sets to choose which
	/// ending runs.
	/// </summary>
	public StabCounter counter;
	public GameObject player;
	/// <summary>
	/// Only the first-run ending, Stab5A, makes these three buttons non-interactable.
	/// </summary>
	public Button HidingknifePos1;
	public Button HidingknifePos2;
	public Button HidingknifePos3;

	// Use this for initialization
	void Start ()
    {
		
	}

	/// <summary>
	/// Public entry point that starts the chain. The knife is shown here, and Stab2 moves it 0.3 s
	/// later.
	/// </summary>
	public void Stab()
	{
		closeButton.SetActive (false);
		knifePos.SetActive (false);
		knife.SetActive (true);
		// Invoke finds the method by its string name, so renaming any step method breaks the
		// chain.
		Invoke ("Stab2",0.3f) ;
	}

	private void Stab2()
	{
		iTween.MoveTo (knife, iTween.Hash ("x", knifeMoveX, "y", knifeMoveY,"z",knifeMoveZ, "isLocal", true, "time", 0.7f));
		iTween.RotateTo (knife, iTween.Hash ("x", knifeRotX ,"y",knifeRotY,"z",knifeRotZ ,"isLocal", true, "time", 0.7f));
		// The delay matches the 0.7 s tween time, so the thrust in Stab3 starts as this approach
		// ends.
		Invoke ("Stab3",0.7f);
	}

	private void Stab3()
	{
		iTween.MoveTo (knife, iTween.Hash ("x", stabPosMoveX, "y", stabPosMoveY,"z",stabPosMoveZ, "isLocal", true, "time", 0.2f));
		iTween.RotateTo (knife, iTween.Hash ("x", stabPosRotX, "y",stabPosRotY,"z", stabPosRotZ, "isLocal", true, "time", 0.2f));
		// 0.15 s is shorter than the 0.2 s thrust, so the sound and blood start just before the
		// knife reaches the stab pose.
		Invoke ("Stab3A",0.15f);
	}

	private void Stab3A()
	{
		audioSource.PlayOneShot (knifeFx);
		blood.SetActive (true);
		Invoke ("Stab4", 0.7f);
	}

	private void Stab4()
	{
		// The branches check the flags in order and set one flag each time. Once all three are
		// true, no branch matches, no ending step is scheduled and control is not restored.
		if (counter.firstAct == false) {
			counter.firstAct = true;

		audioSource.PlayOneShot (breath);
		// These player tweens have no time or isLocal keys, so they use world coordinates and
		// iTween's default duration.
		iTween.MoveTo(player,iTween.Hash("x",pMoveX,"Y",pMoveY,"z",pMoveZ));
		iTween.RotateTo(player,iTween.Hash("x",pRotX,"Y",pRotY,"z",pRotZ));

		// The camera returns to local position (0, 0.8, 0) with zero rotation over 2 s, which
		// matches the Stab5A delay.
		iTween.MoveTo(cam,iTween.Hash("x",0,"Y",0.8,"z",0,"isLocal",true,"time",2f));
		iTween.RotateTo(cam,iTween.Hash("x",0,"Y",0,"z",0,"isLocal",true,"time",2f));
			Invoke("Stab5A", 2f);
		} else if (counter.firstAct == true && counter.secondAct == false) {
			counter.secondAct = true;

			audioSource.PlayOneShot (knifeFx2);
			iTween.MoveTo(knife,iTween.Hash("x",knifeMoveX2,"y",knifeMoveY2,"z",knifeMoveZ2,"isLocal",true,"time",0.3f));
			iTween.RotateTo(knife,iTween.Hash("x",knifeRotX2,"y",knifeRotY2,"z",knifeRotZ2,"isLocal",true,"time",0.3f));

			// The knife pulls back in 0.3 s, and the ending waits 1.5 s.
			Invoke ("Stab5B", 1.5f);
		} else if (counter.firstAct == true && counter.secondAct == true && counter.thirdAct == false)
		{
			// On the third run only the flag is set, and Stab5C follows after 0.5 s without moving
			// the knife.
			counter.thirdAct = true;
			Invoke("Stab5C",0.5f);
		}
	}

	/// <summary>
	/// Ending for the first run: restores control and leaves the knife in the scene as a pickable
	/// object.
	/// </summary>
	private void Stab5A()
	{
		lighting.enabled = false;
		//プレイヤーを動かす
		playerMob.enabled = true;
		joystickL.enabled = true;
		joystickR.enabled = true;
		buttons.SetActive (true);
		chara.enabled = true;
		interact.enabled = true;
		icons.SetActive (true);

		HidingknifePos1.interactable = false;
		HidingknifePos2.interactable = false;
		HidingknifePos3.interactable = false;

		knifePos.SetActive (false);
		//ナイフのコライダー(拾えるように）
		knife.GetComponent<BoxCollider> ().enabled = true;
		// The knife goes on layer 8, the same layer number that Stab5B, Stab5C and ValveHandle
		// assign to their own objects.
		knife.layer = 8;
	}

	/// <summary>
	/// Ending for the second run: resets the player and camera like the first run, but the camera
	/// takes 0.2 s instead of 2 s.
	/// </summary>
	private void Stab5B()
	{
		//これで落ち着かせて
		audioSource.PlayOneShot (breath2);
		iTween.MoveTo(player,iTween.Hash("x",pMoveX,"Y",pMoveY,"z",pMoveZ));
		iTween.RotateTo(player,iTween.Hash("x",pRotX,"Y",pRotY,"z",pRotZ));

		iTween.MoveTo(cam,iTween.Hash("x",0,"Y",0.8,"z",0,"isLocal",true,"time",0.2f));
		iTween.RotateTo(cam,iTween.Hash("x",0,"Y",0,"isLocal",true,"time",0.2f));

		lighting.enabled = false;
		// It is this component's object that moves to layer 8 here, not the knife.
		this.gameObject.layer = 8;

        //プレイヤーを動かす
        playerMob.enabled = true;
		joystickL.enabled = true;
		joystickR.enabled = true;
		buttons.SetActive (true);
		chara.enabled = true;
		interact.enabled = true;
		icons.SetActive (true);
		// Unlike Stab5A, the knife is hidden here instead of being made pickable.
		knife.SetActive (false);
		knifePos.SetActive (false);
	}

	/// <summary>
	/// Same as Stab5B except that it plays fx instead of breath2.
	/// </summary>
	private void Stab5C()
	{
		//これで落ち着かせて
		audioSource.PlayOneShot (fx);
		iTween.MoveTo(player,iTween.Hash("x",pMoveX,"Y",pMoveY,"z",pMoveZ));
		iTween.RotateTo(player,iTween.Hash("x",pRotX,"Y",pRotY,"z",pRotZ));
		iTween.MoveTo(cam,iTween.Hash("x",0,"Y",0.8,"z",0,"isLocal",true,"time",0.2f));
		iTween.RotateTo(cam,iTween.Hash("x",0,"Y",0,"isLocal",true,"time",0.2f));

		lighting.enabled = false;
		this.gameObject.layer = 8;

        //プレイヤーを動かす
        playerMob.enabled = true;
		joystickL.enabled = true;
		joystickR.enabled = true;
		buttons.SetActive (true);
		chara.enabled = true;
		interact.enabled = true;
		icons.SetActive (true);
		knife.SetActive (false);
		knifePos.SetActive (false);
	}
}
