/*
 * Calling Decal01 starts a timed chain: three decals appear waitTime apart, the view switches from
 * the player and controls to cam, noise flickers while femaleDead appears, and the game-over scene
 * loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class OntheBloodSwitch : MonoBehaviour {
    public GameObject decal01, decal02, decal03, player, mobileController, cam, femaleDead;
    public float waitTime;
    
    NoiseAndScratches noise;  

    public void Decal01() {
        decal01.SetActive(true);
        Invoke("Decal02", waitTime);
    }

    void Decal02() {
        decal02.SetActive(true);
        Invoke("Decal03", waitTime);
    }

    void Decal03() {
        decal03.SetActive(true);
        Invoke("GotoGameOver", waitTime);
    }

    void GotoGameOver() {
        cam.SetActive(true);
        player.SetActive(false);
        mobileController.SetActive(false);
        // noise is fetched only here, so FemaleDeadOn and YouDeadEffect depend on this step
        // running first.
        noise = cam.GetComponent<NoiseAndScratches>();
        noise.enabled = true;
        Invoke("FemaleDeadOn", 0.3f);
    }

    void FemaleDeadOn() {
        femaleDead.SetActive(true);
        noise.enabled = false;
        Invoke("YouDeadEffect", 0.5f);
    }
    void YouDeadEffect() {
        noise.enabled = true;
        Invoke("GameOverEnd", 0.5f);
    }
    void GameOverEnd() {
        // With a waitTime of 1, this runs 3 × 1 + 0.3 + 0.5 + 0.5 = 4.3 s after Decal01.
        SceneManager.LoadScene("99_GameOver");
    }
}
