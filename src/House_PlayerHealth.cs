/*
 * Once damage3 is set elsewhere, runs the death sequence a single time and then loads the
 * game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class House_PlayerHealth : MonoBehaviour {

    public bool damage1, damage2, damage3, playerdead;
    public AudioSource audioSource;
    public AudioClip die;
    public GameObject cam;
   
    // Update is called once per frame
    void Update () {
        if (damage3 && playerdead == false) {
            Dead();
        }
	}

    private void Dead() {
        // Set first so that Update stops calling Dead on later frames.
        playerdead = true;
        audioSource.PlayOneShot(die);
        iTween.MoveBy(cam, iTween.Hash("y", -0.5, "time", 0.5f));
        // iTween RotateBy scales amounts by 360, so this turns the camera by -24 degrees over 1.2
        // s, the same as the scene-load delay.
        iTween.RotateBy(cam, iTween.Hash("y", -24f / 360f, "time", 1.2f));
        Invoke("ToGameOver", 1.2f);
    }
    private void ToGameOver() {
        SceneManager.LoadScene("99_GameOver");
    }
}
