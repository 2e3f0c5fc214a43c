using UnityEngine;

public class S4_SceneChange : MonoBehaviour
{
    public ButtonSettings sceneC;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Moves to the next level each time this object becomes active.
    /// </summary>
    private void OnEnable()
    {
        sceneC.ButtonNextLevel();
    }
}
