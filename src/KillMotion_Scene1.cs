using UnityEngine;

/// <summary>
/// Shows the event object; its own scripts play the sequence when it is enabled.
/// </summary>
public class KillMotion_Scene1 : MonoBehaviour
{
    public GameObject eventOBJ;

    public void Kill()
    {
        eventOBJ.SetActive(true);
    }
}
