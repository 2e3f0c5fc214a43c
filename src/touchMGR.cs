using UnityEngine;

public class touchMGR : MonoBehaviour
{
	public Scene5_EveMGR mgr;
	public bool usedDoor;
	public bool usedNote;
	public BoxCollider bc;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Once both flags are true, every frame schedules OnColl, so the collider is on 0.1 s
        // later.
        if(usedDoor && usedNote)
        {
			Invoke("OnColl",0.1f);
        }
	}
	void OnColl()
	{
		bc.enabled = true;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			mgr.Eve1();
		}
	}
}
