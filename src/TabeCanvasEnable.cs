/*
 * Opens the tabeCanvas overlay and freezes the player by disabling the mobile controller, joystick
 * images, buttons, CharacterController, interaction and icons. CloseCanvas re-enables each of
 * these and then hides the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabeCanvasEnable : MonoBehaviour
{
    public GameObject tabeCanvas;
    public PlayerControllerForMobile playerMob;
    //ジョイスティック
    public Image joystickL;
    public Image joystickR;
    //ボタン
    public GameObject buttons;
    public CharacterController cctr;
    public Interact interact;
    public GameObject icons;

    // Use this for initialization
	void Start () 
    {
		
	}
    /// <summary>
    /// Meant to pair with CloseCanvas, which reverses exactly the same set of objects.
    /// </summary>
    public void EnabeldCanvas()
    {
        tabeCanvas.SetActive(true);
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        cctr.enabled = false;
        interact.enabled = false;
        icons.SetActive(false);
    }
    //閉じるボタン用に
    public void CloseCanvas()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        cctr.enabled = true;
        interact.enabled = true;
        icons.SetActive(true);
        tabeCanvas.SetActive(false);
    }
}
