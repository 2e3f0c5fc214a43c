/*
 * Plays the death sequence. DeadEve1 hides the female and starts Dead1Cam's flicker, then two
 * iTween rotations turn this object. After that the enemy snaps to x 0.73 and the 99_GameOver
 * scene loads, each step started by Invoke.
 */
using UnityEngine;


using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class Dead1 : MonoBehaviour
{
    public GameObject enemy;
    public GameObject female;
    public Dead1Cam deadcamcode;

    public void DeadEve1()
    {
        female.SetActive(false);
        deadcamcode.DeadEvent();
        iTween.RotateTo(gameObject, iTween.Hash("x", 20.05, "y", -56.585, "z", 14.4, "time", 2.50f, "easeType", "easeInOutBounce"));
        // The delay matches the 2.5 s tween, so the next rotation starts as this one ends.
        Invoke("DeadEve2", 2.5f);
    }

    void DeadEve2()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", 24.511, "y", -93.156, "z", 0.107, "time", 2.0f, "easeType", "easeInOutBounce"));
        Invoke("DeadEve3", 2.0f);
    }

    void DeadEve3()
    {
        iTween.MoveTo(enemy, iTween.Hash("x", 0.73, "time", 0.1f));
        Invoke("DeadEve4", 0.1f);
    }

    void DeadEve4()
    {
        SceneManager.LoadScene("99_GameOver");
    }
}
