/*
 * Moves the crow picture out and down and hides it when taken, or shows it and slides it back to
 * its local origin when returned; the held state lives in the manager's Crow flag.
 */
using UnityEngine;

public class S4Pict_Crow : MonoBehaviour
{
    private S4PictMGR mgr;
    void Start()
    {
        // Crow() reads mgr, so it must not run before this Start has found the manager by tag.
        mgr = GameObject.FindGameObjectWithTag("S4_Picts").GetComponent<S4PictMGR>();
    }
    public void Crow()
    {
        // The flag only changes after delayed steps, so only one of these two branches runs per
        // call.
        if(!mgr.Crow)
        {
            iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", 0.1f));
            Invoke("GetCrow", 1.2f);
        }
        if(mgr.Crow)
        {
            gameObject.SetActive(true);
            Invoke("PutCrow", 0.3f);
        }
        
        
    }
    private void GetCrow()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", -0.24f));
        Invoke("GetCrow2", 0.5f);
        
    }
    private void GetCrow2()
    {
        
        gameObject.SetActive(false);
        mgr.Crow = true;
    }
    private void PutCrow()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", 0.1f));
        Invoke("PutCrow2", 1.2f);
        
    }
    private void PutCrow2()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        
        mgr.Crow = false;
    }
}
