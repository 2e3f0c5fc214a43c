using UnityEngine;
using UnityEngine.SceneManagement;

public class ToTitleScene : MonoBehaviour
{
    public AdMob_IN admob;
    public bool toTitle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable()
	{
        // usedAd makes sure the interstitial is shown only once through this admob. Any later
        // enable does nothing.
        if(!admob.usedAd)
        {
            toTitle = true;
            admob.usedAd = true;
            admob.interstitialShow();
        }
	}
    //広告が閉じられた場合の処理
    public void SceneChange()
    {
        SceneManager.LoadScene("__00Title");
    }
}
