/*
 * Runs a scripted camera sequence each time this object is enabled, then activates the scene
 * change and may show an ad.
 */
using UnityEngine;

public class Scene1_to_2_EventCamMoving : MonoBehaviour
{
    public ButtonSettings sceneLevel;
    public AudioClip fx;
    public AudioSource breath;
    public GameObject SceneChange1to2;
    public AdMob_IN admob;
    void Start()
    {
        
    }
    /// <summary>
    /// Timeline from enable: Move at 1.8 s, Move1 3.6, Move2 5.1, Move3 6.2, Move4 7.0, Move5 9.0,
    /// Move6 9.1.
    /// </summary>
    private void OnEnable()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(fx);
        iTween.RotateTo(gameObject, iTween.Hash("x", -10.641f, "y", -3.595f, "z", 12.873f, "isLocal", true, "time", 1.2f));
        // Each step schedules the next, so disabling the object mid-way does not cancel pending
        // Invokes.
        Invoke("Move", 1.8f);
    }
    private void Move()
    {
        breath.Play();
        iTween.RotateTo(gameObject, iTween.Hash("x", -7.665f, "y", 36.335f, "z", 4.454f, "isLocal", true, "time", 1.6f));
        // The breathing sound plays from here until Move5 stops it.
        Invoke("Move1", 1.8f);
    }
    private void Move1()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", -0.553f, "y", -9.483f, "z", 0.4f, "isLocal", true, "time", 1.4f));
        Invoke("Move2", 1.5f);
    }
    private void Move2()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", 0.913f, "y", -4.708f, "z", 2f, "isLocal", true, "time", 1.5f));
        // The next step starts before this 1.5 s rotation would finish.
        Invoke("Move3", 1.1f);
    }
    private void Move3()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", 4.577f, "y", -3.838f, "z", 0f, "isLocal", true, "time", 0.8f));
        iTween.MoveTo(gameObject, iTween.Hash("x", 0.61f, "y", 1.16f, "z", 1.88f, "isLocal", true, "time", 1.5f));
        Invoke("Move4", 0.8f);
    }
    private void Move4()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", 0f, "y", -20f, "isLocal", true, "time", 1.5f));
        Invoke("Move5", 2f);
    }
    private void Move5()
    {
        breath.Stop();
        SceneChange1to2.SetActive(true);
        Invoke("Move6", 0.1f);
    }
    private void Move6()
    {
        // The usedAd flag on AdMob_IN limits this ad to one showing, even when other scripts share
        // the same flag.
        if (!admob.usedAd)
        {
            admob.usedAd = true;
            admob.interstitialShow();
        }
    }
}
