using UnityEngine;

/// <summary>
/// Pressing the 0 key calls OpenAD on the assigned adMob, once per press.
/// </summary>
public class TestOpenAd : MonoBehaviour
{
    public AdMob_I adMob;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("0"))
        {
            adMob.OpenAD();
        }
    }
}
