using UnityEngine;

/// <summary>
/// Adding this component changes nothing, since both callbacks are empty.
/// </summary>
public class TapMove : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
