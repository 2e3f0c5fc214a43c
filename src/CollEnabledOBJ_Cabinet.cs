using UnityEngine;

public class CollEnabledOBJ_Cabinet : MonoBehaviour
{

    public Cabinet cabi;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // isOpen flips when the tween starts, so this collider enables before the door finishes
        // opening.
        if (cabi.isOpen)
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        else
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
