/*
 * Slides drowerOBJ by (posx, posy, posz) on the first DrawerOpen call, disables this BoxCollider
 * and, after 0.8 seconds, enables KeyItem.
 */
using UnityEngine;

public class Drower_S3_00 : MonoBehaviour
{
  public bool opened;
  public AudioSource audioSource;
  public float posx;
  public float posy;
  public float posz;
  public GameObject drowerOBJ;
  public BoxCollider KeyItem;

  // Start is called before the first frame update
  void Start()
  {

  }

  public void DrawerOpen()
  {
    if (opened == false)
    {
      iTween.MoveBy(drowerOBJ, iTween.Hash("x", posx, "y", posy, "z", posz, "Time", 0.8f));
      audioSource.Play();
      opened = true;
      gameObject.GetComponent<BoxCollider>().enabled = false;
      // Invoke looks up next by name, so renaming that method silently breaks the key step.
      Invoke("next", 0.8f);
    }
  }
  
  void next() 
  {
    KeyItem.enabled = true;
  }
}
