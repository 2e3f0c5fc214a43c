using UnityEngine;

public class NoteBookOpen : MonoBehaviour
{
    public GameObject myNote;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Hides this object and shows myNote; nothing in this class reactivates it.
    /// </summary>
    public void OpenMyNote()
    {
        gameObject.SetActive(false);
        myNote.SetActive(true);
    }
}
