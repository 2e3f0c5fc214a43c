using UnityEngine;

public class Scene1_Tes_Eve : MonoBehaviour
{
    public Dead1 dead1;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing the 3 key starts the first death event directly.
        if(Input.GetKeyDown("3"))
        {
            dead1.DeadEve1();
        }
    }
}
