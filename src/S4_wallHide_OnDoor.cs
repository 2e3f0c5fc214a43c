/*
 * Checks the door every frame; once the door is open, it hides the wall and removes this component
 * so the check stops.
 */
using UnityEngine;

public class S4_wallHide_OnDoor : MonoBehaviour
{
    public GameObject hideWall;
    public Door door;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (door.open)
        {
            hideWall.SetActive(false);
            Destroy(this);
        }
    }
}
