using UnityEngine;

public class Turn : MonoBehaviour 
{
    public GameObject player;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Each press turns the player 90 degrees about y, relative to the current facing.
        // RotateBy counts whole turns, so 90 degrees is a quarter turn.
        if(Input.GetButtonDown("Turn"))
        {
            iTween.RotateBy(player,iTween.Hash("y",90f / 360f));
        }
	}
}
