/*
 * Once any two of the three picture flags are set, the static enemy is hidden and the moving one
 * is shown, one time only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class S4_EnemySpawn : MonoBehaviour
{
    public GameObject deadOBJ;
    public GameObject moveOBJ;

    public testokikae01 pict1;
    public testokikae01 pict2;
    public testokikae01 pict3;

    private void Update()
    {
        // && binds tighter than ||, so this is three pairs; for example, pict1 white plus pict3
        // blue is enough.
        if(pict1.putWhite && pict2.putBlack || pict1.putWhite && pict3.putBlue || pict2.putBlack && pict3.putBlue)
        {
            deadOBJ.SetActive(false);
            moveOBJ.SetActive(true);
            Destroy(this);
        }
    }
}
