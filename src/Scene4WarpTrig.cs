/*
 * When a collider tagged Player enters this trigger, stops bgm, moves that object to the fixed
 * point (xpos, ypos, zpos) and deactivates enemy. Destroy(this) then removes only this component,
 * so the warp fires once.
 */
using UnityEngine;

public class Scene4WarpTrig : MonoBehaviour {

    public Transform player;
    public float xpos;
    public float ypos;
    public float zpos;

    public GameObject enemy;
    public AudioSource bgm;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // All three coordinates are overwritten below, so the player's current position does
            // not affect the target.
            Vector3 newpos = player.position;

            newpos.x = xpos;
            newpos.y = ypos;
            newpos.z = zpos;

            bgm.Stop();

            col.gameObject.transform.position = newpos;
            enemy.SetActive(false);

            Destroy(this);
        }
    }
}
