/*
 * Plays a timed opening sequence: player control is locked in Start, a chain of Invoke calls
 * rotates the enemy, wakes its animation and navigation, moves the player, then restores control
 * about 15 seconds after Start.
 */
using UnityEngine;

public class Scene4StartingMove : MonoBehaviour
{
  public Animator anim;
  public GoToNav goNav;
  public UnityEngine.AI.NavMeshAgent nav;
  public BigGuyMoving moveOn;
  public GameObject enemy;
  public GameObject player;
  public GameObject icons;

  public CharacterController charaCtr;

  public PlayerController playerctr;
  public Crouch crouch;
  public Headbobber headbob;
  public Footsteps footSteps;

  void Start()
  {
    charaCtr.enabled = false;

    playerctr.enabled = false;
    crouch.enabled = false;
    icons.SetActive(false);
    footSteps.enabled = false;
    headbob.enabled = false;


    // Each Invoke names the next step as a string and waits as long as the previous tween lasts,
    // so renaming a method or changing a duration means updating both places.
    Invoke("EnemyNeckTween", 1.5f);
  }

  void EnemyNeckTween() {
    iTween.RotateTo(
    enemy,
    iTween.Hash(
      "x", 55,
      "y", 154,
      "z", 11.300,
      "time", 5.0f
      )
    );

    Invoke("EnemyNeckTween2", 5.0f);
  }

  void EnemyNeckTween2() {
    iTween.RotateTo(
    enemy,
    iTween.Hash(
      "x", 74.800,
      "y", 105.900,
      "z", -40.452,
      "time", 5.0f
      )
    );

    Invoke("EnemyAnimOn", 5.0f);
  }

  void EnemyAnimOn() {

    iTween.RotateTo(
    player,
    iTween.Hash(
      "x", 0,
      "time", 2.0f
    )
    );

    anim.enabled = true;
    nav.enabled = true;
    moveOn.enabled = true;
    goNav.enabled = true;

    // The 1.5-second wait is shorter than the 2-second player rotation, so the move begins while
    // that rotation is still running.
    Invoke("EnemyWalk", 1.5f);
  }

  void EnemyWalk()
  {
    iTween.MoveTo(
    player,
    iTween.Hash(
      "x", -2.370,
      "y", 4.500,
      "z", 4.800,
       "time", 2.0f
      )
    );

    Invoke("ONPlayerControll", 2.0f);
  }

  void ONPlayerControll()
  {
    charaCtr.enabled = true;

    playerctr.enabled = true;
    crouch.enabled = true;
    footSteps.enabled = true;
    headbob.enabled = true;
    icons.SetActive(true);
  }
}
