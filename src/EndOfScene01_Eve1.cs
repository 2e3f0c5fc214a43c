using UnityEngine;

/// <summary>
/// Shows the event object; its own scripts play the sequence when it is enabled.
/// </summary>
public class EndOfScene01_Eve1 : MonoBehaviour
{
    public GameObject eventOBJ;

    public void eve1()
    {
        eventOBJ.SetActive(true);
    }
}
