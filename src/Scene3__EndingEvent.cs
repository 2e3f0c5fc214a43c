/*
 * Ending cutscene: it turns the camera through slow and fast rotations, plays this object's sound,
 * turns the enemy's neck, shows the death image and may show an ad. Every step runs through
 * Invoke, so the order depends only on the delays.
 */
using UnityEngine;

public class Scene3__EndingEvent : MonoBehaviour
{
    public ButtonSettings sceneLevel;
    public GameObject cam;
    public GameObject DeadIMG;
    public GameObject head;
    public GameObject neck;
    public GameObject ls;
    public GameObject la;
    public GameObject la2;
    public GameObject lh;
    public GameObject onLight;
    public AdMob_IN admob;
    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void EventStart()
    {
        // Timeline from EventStart: CamEve at 1 s, CamEve1 6, CamEve2 11, CamEve3 11.3, EnemyEve
        // 11.4, EnemyEve2 12.9, EnemyEve3 13.0.
        Invoke("CamEve", 1f);
    }
    /// <summary>
    /// Public, so callers can skip the 1 s lead-in; each 5 s rotation is followed by the next step
    /// exactly when it ends.
    /// </summary>
    public void CamEve()
    {
        iTween.RotateTo(cam, iTween.Hash("x", 44.006f, "y", 85.593f, "z", 120.441f, "isLocal", true, "time", 5f));
        Invoke("CamEve1", 5f);
    }
    private void CamEve1()
    {
        iTween.RotateTo(cam, iTween.Hash("x", 76.797f, "y", 75.997f, "z", 109.858f, "isLocal", true, "time", 5f));
        Invoke("CamEve2", 5f);
    }
    private void CamEve2()
    {
        // A fast 0.6 s snap; the sound starts at its midpoint, 0.3 s later.
        iTween.RotateTo(cam, iTween.Hash("x", 8.38f, "y", -79.846f, "z", -43.235f, "isLocal", true, "time", 0.6f));
        Invoke("CamEve3", 0.3f);
    }
    
    private void CamEve3()
    {
        GetComponent<AudioSource>().Play();
        Invoke("EnemyEve", 0.1f);
    }
    private void EnemyEve()
    {
        // Rotates neck, the enemy's neck object given in the inspector, over 2 s; the death image
        // appears 1.5 s in, before the turn ends.
        iTween.RotateTo(neck, iTween.Hash("x", -3.116f, "y", 3.247f, "z", -1.778f, "isLocal", true, "time", 2f));
        Invoke("EnemyEve2", 1.5f);
    }
    private void EnemyEve2()
    {
        DeadIMG.SetActive(true);
        Invoke("EnemyEve3", 0.1f);
    }
    private void EnemyEve3()
    {
        // Shows the interstitial only if usedAd is still false, and sets it first.
        if (!admob.usedAd)
        {
            admob.usedAd = true;
            admob.interstitialShow();
        }
    }
}
