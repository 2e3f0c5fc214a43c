/*
 * Plays a wake-up animation on this object at scene start. Movement, joysticks, buttons and the
 * CharacterController are disabled, then chained tweens turn the view for 5 s, level it for 4 s,
 * and raise it to standing height while turning it for 4 s. Each Invoke delay matches its tween
 * time, so ToStand2 re-enables everything and removes this component after about 13 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class WakeUpPlayer : MonoBehaviour
{
    public CharacterController ctr;
    public PlayerControllerForMobile playerMob;

    public Image joyL;
    public Image joyR;
    public GameObject buttons;

    void Start()
    {
        playerMob.enabled = false;
        joyL.enabled = false;
        joyR.enabled = false;
        buttons.SetActive(false);

        ctr.enabled = false;

        WakeUp();
    }

    void WakeUp()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", -1.75, "y", 65.43, "z", -3.71, "Time", 5));

        Invoke("Rotate", 5f);
    }    

    void Rotate()
    {
        iTween.RotateTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 4));

        Invoke("ToStand",4f);
    }

    void ToStand()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", 0.2, "y", 1.08, "Time", 4));
        iTween.RotateTo(gameObject, iTween.Hash("y", 55, "Time", 4));

        Invoke("ToStand2",4f);
    }

    void ToStand2()
    {
        playerMob.enabled = true;
        joyL.enabled = true;
        joyR.enabled = true;
        buttons.SetActive(true);

        ctr.enabled = true;

        Destroy(this);
    }
}
