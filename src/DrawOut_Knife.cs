/*
 * DrawOut freezes the player controllers, plays fx, tweens this object to a local position and
 * makes the three knife buttons interactable. One second later DrawOut2 restores the controllers,
 * hides this object, puts painting on layer 8 and removes the component.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawOut_Knife : MonoBehaviour
{
    public float posX;
    public float posY;
    public float posZ;
    public Button knifePos1;
    public Button knifePos2;
    public Button knifePos3;

    public AudioSource audioSource;
    public AudioClip fx;

    public GameObject painting;
    public PlayerControllerForMobile ctr;
    public CharacterController chara;


    public void DrawOut()
    {
        ctr.enabled = false;
        chara.enabled = false;
        audioSource.PlayOneShot(fx);
        iTween.MoveTo(this.gameObject, iTween.Hash("x", posX, "y", posY, "z", posZ, "isLocal", true));
        knifePos1.interactable = true; knifePos2.interactable = true; knifePos3.interactable = true;
        Invoke("DrawOut2", 1f);
    }

    void DrawOut2()
    {
        ctr.enabled = true;
        chara.enabled = true;
        this.gameObject.SetActive(false);
        painting.layer = 8;
        // This removes only the component, so DrawOut2 cannot run again from it.
        Destroy(this);
    }
}
