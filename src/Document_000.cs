/*
 * Shows and hides three note objects on request: each DocuN activates noteN and the matching
 * HideDocuN deactivates it. Nothing here tracks which notes are open, so several can show at once.
 */
using UnityEngine;


public class Document_000 : MonoBehaviour
{
    public GameObject note1, note2, note3;

    void Start()
    {

    }

    void Update()
    {
        
    }

    public void Docu1()
    {
        note1.SetActive(true);
    }
    public void Docu2()
    {
        note2.SetActive(true);
    }
    public void Docu3()
    {
        note3.SetActive(true);
    }

    public void HideDocu1()
    {
        note1.SetActive(false);
    }

    public void HideDocu2()
    {
        note2.SetActive(false);
    }

    public void HideDocu3()
    {
        note3.SetActive(false);
    }
}
