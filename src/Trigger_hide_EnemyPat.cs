/*
 * When an Enemy-tagged collider enters, this trigger turns itself off so it fires once, then after
 * 4 s switches the agent from chasing to patrolling.
 */
using UnityEngine;
using UnityEngine.AI;

public class Trigger_hide_EnemyPat : MonoBehaviour 
{
	public NavMeshAgent agent;
	public GoToPlayer go;
	public Patrol_ver1 pat;
	public GameObject ray;

	void OnTriggerEnter(Collider coll)
	{
		if(coll.tag == "Enemy")
		{
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke("toThePatroll",4);
		}
	}

	void toThePatroll()
	{
		go.enabled = false;
		// The chase path is cleared before patrolling is re-enabled.
		agent.ResetPath();
		pat.enabled = true;
		ray.SetActive(true);
	}
}
