/*
 * Flickers the fil1 and fil2 images and the noise effect after playing this object's AudioSource.
 * DeadEvent starts a chain from DE1 to DE9, where each step toggles some effects and Invokes the
 * next after time seconds. For example, with time 0.5, DE1 runs at 0.1 s and DE9 at 0.1 + 8 × 0.5
 * = 4.1 s.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class Dead1Cam : MonoBehaviour
{
    public GameObject filter;
    public Image fil1;
    public Image fil2;
    public NoiseAndScratches noise;
    public float time;
    
    public void DeadEvent()
    { 
        GetComponent<AudioSource>().Play();
        Invoke("DE1", 0.1f);
    }

    void DE1()
    {
        fil1.enabled = false;
        noise.enabled = true;
        Invoke("DE2", time);
    }

    void DE2()
    {
        fil1.enabled = true;
        noise.enabled = false;
        Invoke("DE3", time);
    }

    void DE3()
    {
        fil2.enabled = false;
        Invoke("DE4", time);
    }

    void DE4()
    {        
        fil1.enabled = true;
        fil2.enabled = true;
        Invoke("DE5", time);
    }

    void DE5()
    {
        fil2.enabled = false;
        noise.enabled = true;
        Invoke("DE6", time);
    }

    void DE6()
    {
        fil2.enabled = true;
        noise.enabled = false;
        Invoke("DE7", time);
    }

    void DE7()
    {
        noise.enabled = true;
        fil2.enabled = false;
        Invoke("DE8", time);
    }

    void DE8()
    {
        // noise is left as DE7 set it, so the chain ends with noise enabled.
        fil2.enabled = true;
        
        Invoke("DE9", time);
    }

    void DE9()
    {
       
    }
}
