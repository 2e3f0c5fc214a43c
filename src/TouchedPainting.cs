/*
 * Each Touche call moves through three steps. The first activates mess and the second activates
 * blood, each also setting this object to layer 0. Every later call activates the filter, enables
 * trig and sets all six paintings to layer 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TouchedPainting : MonoBehaviour
{
    public bool first;
    public bool second;


    public GameObject mess;
    public GameObject blood;
    public GameObject filter;
    public BoxCollider trig;
    public GameObject paint1;
    public GameObject paint2;
    public GameObject paint3;
    public GameObject paint4;
    public GameObject paint5;
    public GameObject paint6;

    public void Touche()
    {

        if(first==false)
        {
            first = true;
            mess.SetActive(true);
            gameObject.layer = 0;
        }
        else if(first == true && second==false)
        {
            second = true;
            blood.SetActive(true);
            gameObject.layer = 0;
        }
        else if(first==true && second == true)
        {
            filter.SetActive(true);
            trig.enabled = true;
            paint1.layer = 0;
            paint2.layer = 0;
            paint3.layer = 0;
            paint4.layer = 0;
            paint5.layer = 0;
            paint6.layer = 0;
        }
    }

}
