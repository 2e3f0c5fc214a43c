/*
 * Loads scene LoadToScene02A when the player enters; that scene must be in Build Settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChange03toLoadScene : MonoBehaviour
{

  void OnTriggerEnter(Collider col)
  {
    if(col.tag == "Player") {
      SceneManager.LoadScene("LoadToScene02A");
    }
  }
}
