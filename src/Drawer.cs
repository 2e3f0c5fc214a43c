/*
 * Slides this object by (posx, posy, posz) with iTween the first time DrawerOpen is called, plays
 * the sound and disables its BoxCollider.
 */
using UnityEngine;

public class Drawer : MonoBehaviour
{
  public bool opened;
  public AudioSource audioSource;
  public float posx;
  public float posy;
  public float posz;

  // Start is called before the first frame update
  void Start()
  {

  }

  public void DrawerOpen()
  {
    if (opened == false)
    {
      iTween.MoveBy(gameObject, iTween.Hash("x", posx, "y", posy, "z", posz, "Time", 0.8f));
      audioSource.Play();
      opened = true;
      gameObject.GetComponent<BoxCollider>().enabled = false;
    }
  }
}
