/*
 * Every frame it sets the enemy's local scale from the crouch flag, changing only Y.
 */
using UnityEngine;

public class CrouchSizeReset : MonoBehaviour
{
    public Transform enemy;
    public CrouchForMobile crouch;

    void Start()
    {
        
    }

    
    void Update()
    {
        //しゃがむと敵が小さくなる
        if (crouch.isCrouch)
        {
            enemy.localScale = new Vector3(1.375f, 3.142f, 1.375f);
        }
        else
        {
            enemy.localScale = new Vector3(1.375f, 1.1f, 1.375f);
        }
    }
}
