/*
 * Runs two scripted camera sequences, started by the public methods or by the 9 and 0 keys in
 * Update. Act turns the camera over 2 s, Act2 swings both hands, then ReturnGame stops the audio,
 * moves the player and restores control. Act2_2 runs camera moves through Act3 and Act4, then Act5
 * stops the audio and activates nextScene. Each Invoke delay is at most the tween time before it,
 * for example 1.9 s against 2 s, so the steps join without a pause.
 */
using UnityEngine;
using UnityEngine.UI;

public class Suside : MonoBehaviour 
{
	public GameObject cam;
	public GameObject leftHand;
	public GameObject rightHand;
	public GameObject nextScene;

	//player
	public GameObject player;
	//Event用
	public GameObject eventOBJ;
    //追加
    public PlayerControllerForMobile playerMob;
    //ジョイスティック
    public Image joystickL;
    public Image joystickR;
    //ボタン
    public GameObject buttons;
    public Interact interact;
    //アイコン
    public GameObject Icons;   
	public Transform playerPos;
	public float xpos;
	public float ypos;
	public float zpos;

	public AudioSource audioSource;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Key 9 takes precedence when both keys are pressed in the same frame.
        if(Input.GetKeyDown("9"))
        {
            Act();
        }
        else if(Input.GetKeyDown("0"))
        {
            Act2_2();
        }
	}

	public void Act()
	{	
		audioSource.Play ();
		iTween.RotateTo (cam, iTween.Hash ("isLocal", true,"x", -10.479,"y",3.54,"z",0.821,"time",2));
		Invoke ("Act2", 1.9f);
	}

	void Act2()
	{
		iTween.RotateTo (rightHand,iTween.Hash("isLocal",true,"x",35.497,"y",-52.638,"z",77.73,"time",0.8));
		iTween.RotateTo (leftHand,iTween.Hash("isLocal",true,"x",73.899,"y",73.075,"z",-25.931,"time",0.8));

		Invoke ("ReturnGame",0.75f);
	}

	void ReturnGame()
	{
		audioSource.Stop ();
		// Only the Vector3 is taken from playerPos, because all three components are overwritten,
		// so the player lands exactly at (xpos, ypos, zpos).
		Vector3 newpos = playerPos.position;
		newpos.x = xpos;
		newpos.y = ypos;
		newpos.z = zpos;
		player.transform.position = newpos;
		eventOBJ.SetActive (false);
		// The player object is reactivated after eventOBJ is hidden.
		player.SetActive (true);
        //クライアント追加
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        Icons.SetActive(true);
	}

    public void Act2_2()
    {
        audioSource.Play();
        iTween.MoveTo(cam,iTween.Hash("isLocal",true,"x",0.02,"y",1.623,"z",0.14,"time",1));
        iTween.RotateTo(cam,iTween.Hash("isLocal",true,"x",7.554,"y",3.5657,"z",0.162,"time",1));
        Invoke("Act3",0.95f);
    }

    void Act3()
    {
        iTween.MoveTo(cam,iTween.Hash("isLocal",true,"x",0.038,"y",2.1,"z",0.322,"time",0.8));
        Invoke("Act4",0.75f);
    }

    void Act4()
    {
        // Only local y is tweened, so x and z stay at 0.038 and 0.322 from Act3, and the camera
        // ends at (0.038, 1, 0.322).
        iTween.MoveTo(cam,iTween.Hash("isLocal",true,"y",1,"time",0.2));
        iTween.RotateTo(cam,iTween.Hash("isLocal",true,"x",17.2,"y",5.942,"z",3.636,"time",0.2));
        Invoke("Act5",0.2f);
    }

    void Act5()
    {
        audioSource.Stop();
        // The audio stops before nextScene is activated.
        nextScene.SetActive(true);
    }
}
