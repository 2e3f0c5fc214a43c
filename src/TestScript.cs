/*
 * Each frame, key 1 runs bmKill.Kill and key 2 runs femaleKill.eve1; key 1 wins when both are
 * pressed together.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestScript : MonoBehaviour 
{
	public KillMotion_Scene1 bmKill;
	public EndOfScene01_Eve1 femaleKill;
	
	// Update is called once per frame
	void Update () 
	{
        if(Input.GetKeyDown("1"))
        {
            bmKill.Kill();
        }
        else if(Input.GetKeyDown("2"))
        {
            femaleKill.eve1();
        }
	}
}
