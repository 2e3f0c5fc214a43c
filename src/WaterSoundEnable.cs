using UnityEngine;

public class WaterSoundEnable : MonoBehaviour 
{
	public AudioSource waterFX;
	public bool enableSound;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Any collider entering toggles the water sound. The flag tracks whether it is playing.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		if(enableSound == false)
		{
			enableSound = true;
			waterFX.Play();
		}
		else
		{
			enableSound = false;
			waterFX.Stop();
		}
	}
}
