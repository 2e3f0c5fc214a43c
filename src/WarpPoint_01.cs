/*
 * When the player enters, moves the entering object to player's position raised by ypos, then
 * destroys this trigger so the warp happens once. For example, ypos 5 at y 2 gives y 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WarpPoint_01 : MonoBehaviour
{
    public Transform player;
    public float ypos;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
        
            var pos = player.position;
            pos.y += ypos;
            col.gameObject.transform.position = pos;
            Destroy(gameObject);
        }
    }
}
