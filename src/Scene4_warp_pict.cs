using UnityEngine;

public class Scene4_warp_pict : MonoBehaviour {

    /// <summary>
    /// Read every frame in Update, so testokikae01 must be on this same object.
    /// </summary>
    private testokikae01 code;

    public BoxCollider warpTrig;

    // Use this for initialization
    void Start () {
        code = gameObject.GetComponent<testokikae01>();
    }

    // Update is called once per frame
    void Update () {

        if (code.putRed == true)
        {
            Warp();
        }

    }

    private void Warp()
    {
        // Clearing the flag first means Update calls Warp once per time putRed is set.
        code.putRed = false;
        warpTrig.enabled = true;
    }
}
