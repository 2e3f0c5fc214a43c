using UnityEngine;

/// <summary>
/// Shows the event object; its own scripts play the sequence when it is enabled.
/// </summary>
public class Dying_Scene3 : MonoBehaviour
{
    public GameObject eventOBJ;

    public void Dying()
    {
        eventOBJ.SetActive(true);
    }
}
