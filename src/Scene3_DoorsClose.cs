using UnityEngine;

public class Scene3_DoorsClose : MonoBehaviour
{
    public Door d1;
    public Door d2;
    public Door d3;

    public BoxCollider closeColl;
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
            // Shuts all three doors and arms closeColl. Destroying this object afterwards keeps
            // the event to one run.
            d1.open = false;
            d2.open = false;
            d3.open = false;
            closeColl.enabled = true;
            Destroy(gameObject);
        }
    }
}
