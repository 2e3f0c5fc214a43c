/*
 * Alternates the light on pChandle between lightPower and lightPower2 every flickTime seconds,
 * with On and Off scheduling each other from Start onward.
 */
using UnityEngine;

public class test_LightFlick : MonoBehaviour 
{
	private Light candle;
	public float flickTime;
	public float lightPower;
	public float lightPower2;
	public GameObject pChandle;
	// Use this for initialization
	void Start () 
	{
		candle = pChandle.GetComponent<Light> ();
		On ();
	}
	void On ()
	{
		candle.intensity = lightPower;
		Invoke ("Off", flickTime);
	}
	void Off ()
	{
		candle.intensity = lightPower2;
		Invoke ("On", flickTime);
	}
}
