/*
 * Toggles crouching on each Crouch button press, shrinking the player's height and scaling its
 * speeds, mouse sensitivity and head bob.
 */
using UnityEngine;

public class Crouch : MonoBehaviour
{
  public bool isCrouch;
  public float crouchingSize = .5f; //大きさ0.5倍
  public float crouchingSpeed = .3f; //移動スピード
  public float crouchingMouseSensitivity = .5f; //マウス感度
  public Transform player;
  public PlayerController playerController;
  public Headbobber headbob;
  
  void Start()
  {
    
  }
  
  void Update()
  {
    if (Input.GetButtonDown("Crouch")) {
       if (!isCrouch) {
         // Width stays 0.8 in both states; only Y switches between crouchingSize and 1.
         player.localScale = new Vector3(0.8f, crouchingSize, 0.8f);
         playerController.movespeed *= crouchingSpeed;
         playerController.runSpeed *= crouchingSpeed;
         playerController.mouseSensitivity *= crouchingMouseSensitivity;
         headbob.enabled = false;
         isCrouch = true;

       } else {
         player.localScale = new Vector3(0.8f, 1, 0.8f);
         // Dividing undoes the earlier multiply, e.g. movespeed 5 becomes 1.5 when crouching and 5
         // again here, as long as the factors did not change meanwhile.
         playerController.movespeed /= crouchingSpeed;
         playerController.runSpeed /= crouchingSpeed;
         playerController.mouseSensitivity /= crouchingMouseSensitivity;
         headbob.enabled = true;
         isCrouch = false;
       }
     }
  }
}
