using UnityEngine;

public class Scene4_enemySet : MonoBehaviour
{
    public GameObject en1, en2;
    public Door door;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The door is checked every frame; Destroy(this) removes only this component, so the swap
        // happens once.
        if (door.open)
        {
            en1.SetActive(false);
            en2.SetActive(true);
            Destroy(this);
        }
    }
}
