/*
 * EventCode hides enemyOBJ and shows camFrontEnemy, swapping one enemy presentation for the other.
 */
using UnityEngine;

public class S4_EnemyMGR : MonoBehaviour
{
    public GameObject enemyOBJ;
    public GameObject camFrontEnemy;
    //シーンが始まったらenemyを非表示にする予定だったが、工程を逆にして、予めenemyを非表示にしておく事で対処。このメソッドは仕様の為、残しておく。
    //ここから家主を表示させて、自然に追いかけてくるように演出する。
    public void EventCode()
    {
        enemyOBJ.SetActive(false);
        camFrontEnemy.SetActive(true);
    }
}
