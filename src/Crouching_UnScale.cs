/*
 * Every frame it overwrites the candle's local scale and position from the crouch flag, so any
 * other move of the candle is undone unless this component is disabled.
 */
using UnityEngine;

public class Crouching_UnScale : MonoBehaviour
{
    public CrouchForMobile crouch;
    public Transform candle;

    private void Start()
    {
        
    }

    void Update()
    {
        //しゃがむとキャンドルの高さが変わるため
        if (crouch.isCrouch)
        {
            candle.localScale = new Vector3(3f, 11.4285f, 3f);
            candle.localPosition = new Vector3(.28f, -1.5f, .47f);
        }
        else
        {
            candle.localScale = new Vector3(3f, 4f, 3f);
            candle.localPosition = new Vector3(.28f, -0.7f, .46f);
        }
    }
}
