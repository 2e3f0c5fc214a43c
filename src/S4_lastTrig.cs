/*
 * When the player enters, it shows the next-scene image and loads the next level through
 * ButtonSettings 0.2 s later.
 */
using UnityEngine;

public class S4_lastTrig : MonoBehaviour
{
    public ButtonSettings sceneLevel;
    public GameObject NextSceneIMG;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            NextSceneIMG.SetActive(true);
            // The short delay lets the image appear before the level change starts.
            Invoke("NextScene", 0.2f);
            
        }
    }
    private void NextScene()
    {
        sceneLevel.ButtonNextLevel();
    }
}
