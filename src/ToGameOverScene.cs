/*
 * Loads the 99_GameOver scene as soon as this component is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToGameOverScene : MonoBehaviour
{
    void OnEnable()
    {
        SceneManager.LoadScene("99_GameOver");
    }
}
