/*
 * When the player enters, footsteps, head bob and the controller stop; 0.8 s later the player
 * turns to world y rotPos and slides 1 unit along negative x.
 */
using UnityEngine;

public class WrongWay : MonoBehaviour
{
	public GameObject player;
	public PlayerController ctr;
	public Footsteps foot;
	public Headbobber headbob;
	public float rotPos;

	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			ctr.enabled = false;
			foot.enabled = false;
			headbob.enabled = false;
			Invoke("RotPlayer",0.8f);
		}
	}
  
	void RotPlayer()
	{
		iTween.RotateTo(player,iTween.Hash("y",rotPos));
		iTween.MoveBy(player,iTween.Hash("x",-1,"time",0.5f));
		// Control is re-enabled at once, while the turn and slide tweens are still running.
		ctr.enabled = true;
		foot.enabled = true;
		headbob.enabled = true;
	}
}
