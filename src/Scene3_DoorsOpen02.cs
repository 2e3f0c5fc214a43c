/*
 * Opens three doors one after another with a sound each, turns on the enemy spawn collider, and
 * then clears the hiding wall.
 */
using UnityEngine;

public class Scene3_DoorsOpen02 : MonoBehaviour
{
    public Door d1;
    public Door d2;
    public Door d3;
    public AudioClip openSound;
    public AudioSource fx1;
    public AudioSource fx2;
    public AudioSource fx3;
    public GameObject hideWall;
    public BoxCollider enemySpawnCol;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            // Timeline from entry: d1 at 0 s, d2 at 0.1 s, d3 plus the enemy spawn collider at 0.3
            // s, wall and trigger removed at 1.5 s.
            GetComponent<BoxCollider>().enabled = false;
            d1.open = true;
            fx1.PlayOneShot(openSound);
            Invoke("Next00", 0.1f);
        }
    }
    private void Next00()
    {
        d2.open = true;
        fx2.PlayOneShot(openSound);
        Invoke("Next01", 0.2f);
    }
    private void Next01()
    {
        d3.open = true;
        fx3.PlayOneShot(openSound);
        // The spawn trigger is turned on only once all three doors are open.
        enemySpawnCol.enabled = true;
        Invoke("endEvent", 1.2f);
    }
    private void endEvent()
    {
        // Destroys the wall object, then this trigger; neither can run again.
        Destroy(hideWall);
        Destroy(gameObject);
    }
}
