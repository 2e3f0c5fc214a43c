/*
 * Toggles one candle for the puzzle. Each onFlame call flips fire, plays fx when lighting or fx2
 * when putting out, shows or hides the flame sprite, and copies the new state into candle1 on the
 * CandleFlame_HideWalls manager.
 */
using UnityEngine;

public class CandleFlameEvent1 : MonoBehaviour
{
    public bool fire;
    CandleFlame_HideWalls candleMgr;
    public SpriteRenderer candleFlame;
    AudioSource audioSource;
    public AudioClip fx;
    public AudioClip fx2;

    void Start()
    {
        candleMgr = GameObject.FindGameObjectWithTag("CandleEventMgr").GetComponent<CandleFlame_HideWalls>();
        audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }

    public void onFlame()
    {
        // fire starts false unless set in the Inspector, so the first call lights the candle and
        // the next one puts it out.
        if(fire==false)
        {
            fire = true;
            audioSource.PlayOneShot(fx);
            candleFlame.enabled = true;
            candleMgr.candle1 = true;
        }
        else
        {
            fire = false;
            audioSource.PlayOneShot(fx2);
            candleFlame.enabled = false;
            candleMgr.candle1 = false;
        }
    }
}
