/*
 * Checks three public flags each frame and runs each stage's effect once. firstAct shows mess and
 * secondAct shows bloodyRoom. thirdAct stops audioSource and sets door.open false, then 0.2 s
 * later enables warpTrig and moves the six paintings to layer 0.
 */
using UnityEngine;

public class StabCounter : MonoBehaviour {

    public bool firstAct;
    public bool secondAct;
    public bool thirdAct;

    public GameObject mess;

    /// <summary>
    /// Each used flag stays true once set, so clearing a public flag later neither undoes nor
    /// repeats its stage.
    /// </summary>
    bool usedMess = false;

    public GameObject bloodyRoom;
    bool usedBlood = false;

    public BoxCollider warpTrig;

    public Door door;
    bool usedColl = false;

    public GameObject paint1;
    public GameObject paint2;
    public GameObject paint3;
    public GameObject paint4;
    public GameObject paint5;
    public GameObject paint6;

    public AudioSource audioSource;
	
	// Update is called once per frame
	void Update () {

        if(firstAct && !usedMess)
        {
            mess.SetActive(true);
            usedMess = true;
        }

        if(secondAct && !usedBlood)
        {
            bloodyRoom.SetActive(true);
            usedBlood = true;
        }

        if(thirdAct && !usedColl)
        {
            audioSource.Stop();
            door.open = false;
            usedColl = true;

            // The 0.2 s delay runs after the audio stop and door change have been applied in this
            // frame.
            Invoke("PaintUntouch", 0.2f);
        }
		
	}

    void PaintUntouch()
    {
        warpTrig.enabled = true;
        paint1.layer = 0;
        paint2.layer = 0;
        paint3.layer = 0;
        paint4.layer = 0;
        paint5.layer = 0;
        paint6.layer = 0;
    }
}
