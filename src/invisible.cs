/*
 * Flickers a character between shown and hidden every interval seconds; while shown it navigates
 * and chases, and while hidden it stands still with its damage box on.
 */
using UnityEngine;
using UnityEngine.AI;

public class invisible : MonoBehaviour {

    float nextTime;
    public float interval;
    public SkinnedMeshRenderer body, tops, bottoms, hair;
    public bool invisibleOBJ;
    
    GoToPlayer go;
    NavMeshAgent nav;
    
    // Use this for initialization
    void Start () {
        nextTime = Time.time;
        go = GetComponent<GoToPlayer>();
        nav = GetComponent<NavMeshAgent>();
    }
	
	// Update is called once per frame
	void Update () {
        if(Time.time > nextTime) {
            body.enabled = !body.enabled;
            tops.enabled = !tops.enabled;
            bottoms.enabled = !bottoms.enabled;
            hair.enabled = !hair.enabled;
            invisibleOBJ = !invisibleOBJ;

            // Adding interval keeps a fixed beat: with an interval of 2 starting at 0, toggles
            // come just after 0, 2 and 4 s, and after a long stall it catches up one toggle per
            // frame.
            nextTime += interval;
        }
        if(invisibleOBJ == false) {
            nav.enabled = true;
            go.enabled = true;
            damageArea.enabled = false;      
        } else {
            nav.enabled = false;
            go.enabled = false;
            damageArea.enabled = true;
        }
    }

    public BoxCollider damageArea;
}
