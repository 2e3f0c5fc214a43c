/*
 * When the player enters, this script activates enemyhidecoll, plays fxsource1 after waitTime,
 * then deactivates its own object after another waitTime2.
 */
using UnityEngine;

public class WaitForDeath : MonoBehaviour 
{
	public float waitTime;
	public float waitTime2;
	public AudioSource fxsource1;
	public GameObject enemyhidecoll;

	void OnTriggerEnter(Collider coll)
	{
		if(coll.tag == "Player")
		{
			enemyhidecoll.SetActive(true);
			// Each entry before deactivation schedules its own chain of calls.
			Invoke("deadEvent",waitTime);
		}
	}

	void deadEvent()
	{
		fxsource1.Play();
		Invoke("deadEvent2",waitTime2);
	}

	void deadEvent2()
	{
		gameObject.SetActive(false);
	}
}
