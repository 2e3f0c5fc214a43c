/*
 * Lights a candle once. onFlame plays fx through the main camera's AudioSource, shows the flame
 * sprite and light, hides hideWall and moves the object to layer 0.
 */
using UnityEngine;

public class CandleFlame : MonoBehaviour
{
    public SpriteRenderer candleFlame;
    public Light candleLight;

    AudioSource audioSource;
    public AudioClip fx;

    public GameObject hideWall;


    // Use this for initialization
    void Start()
    {
        audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }

    public void onFlame()
    {
        audioSource.PlayOneShot(fx);

        candleFlame.enabled = true;
        candleLight.enabled = true;

        hideWall.SetActive(false);

        gameObject.layer = 0;

        // Removes only this component, so the candle cannot be lit again while the GameObject
        // stays.
        Destroy(this);
    }


}
