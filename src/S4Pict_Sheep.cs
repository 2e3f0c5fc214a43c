/*
 * Same take/return routine as the crow picture, driven by the manager's Sheep flag; taking the
 * sheep also returns the crow if it was held.
 */
using UnityEngine;

public class S4Pict_Sheep : MonoBehaviour
{
    private S4PictMGR mgr;
    void Start()
    {
        mgr = GameObject.FindGameObjectWithTag("S4_Picts").GetComponent<S4PictMGR>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Sheep()
    {
        // Take: slide out, then 1.2 s later slide down, then 1 s later hide and set the flag
        // (about 2.2 s in total).
        if(!mgr.Sheep)
        {
            iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", 0.1f));
            Invoke("GetSheep", 1.2f);
        }
        // Return: reappear, then 0.3 s later slide out, then 1.2 s later go back to the local
        // origin and clear the flag.
        if(mgr.Sheep)
        {
            gameObject.SetActive(true);
            Invoke("PutSheep", 0.3f);
        }
        
        
    }
    private void GetSheep()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", -0.24f));
        Invoke("GetSheep2", 1f);
        
    }
    private void GetSheep2()
    {
        
        gameObject.SetActive(false);
        mgr.Sheep = true;
        // Only one picture can be held at a time: taking the sheep while the crow is held puts the
        // crow back through the manager.
        if(mgr.Crow)
        {
            PutOtherPict_Crow();
        }
        
        
    }
    private void PutOtherPict_Crow()
    {
        mgr.CrowPict();
    }
    private void PutSheep()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", -0.07f, "z", 0.1f));
        Invoke("PutSheep2", 1.2f);
        
    }
    private void PutSheep2()
    {
        iTween.MoveTo(gameObject, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        
        mgr.Sheep = false;
    }
}
