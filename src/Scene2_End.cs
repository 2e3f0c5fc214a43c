/*
 * End-of-scene cutscene: when the player enters, it removes the door's DumpSter_Door component,
 * hides the player, enemy and icons, and switches to a cutscene camera. A chain of Invoke calls
 * then animates the camera in world space and shows the loading image. Last, it may show an
 * interstitial ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene2_End : MonoBehaviour
{
    public ButtonSettings sceneLevel;
    public GameObject player;
    public GameObject enemy;
    public GameObject cam;
    public GameObject loadIMG;
    public GameObject icons;
    public DumpSter_Door destroydump;
    public GameObject buttons;
    public Image Ljoy;
    public Image Rjoy;
    public AdMob_IN admob;
    void Start()
    {
        
    }

   
    private void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            // Disabled so the cutscene cannot restart; this is one-shot.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // Destroys only the DumpSter_Door component, not its GameObject.
            Destroy(destroydump);
            icons.SetActive(false);
            
            cam.SetActive(true);
            player.SetActive(false);
            enemy.SetActive(false);
            // Timeline from trigger: CamAnim at 1 s, CamAnim2 2.95, CamAnim3 3.9, CamAnim4 4.85,
            // CamAnim5 5.8, CamAnim6 8.0, CamAnim7 8.1.
            Invoke("CamAnim", 1f);
        }
    }
    private void CamAnim()
    {
        // No isLocal here, so cam moves and turns in world coordinates; y is left unchanged.
        iTween.MoveTo(cam, iTween.Hash("x", 26.6f, "z", -90, "time", 1f));
        iTween.RotateTo(cam, iTween.Hash("x", -9.35f, "y", 66.9f, "time", 2f));
        Invoke("CamAnim2", 1.95f);
    }
    private void CamAnim2()
    {
        // No time key is given, so this rotation and the next use iTween's default duration.
        iTween.RotateTo(cam, iTween.Hash("x", -14.5f, "y", 98.6f, "z", -4.95f));
        Invoke("CamAnim3", 0.95f);
    }
    private void CamAnim3()
    {
        iTween.RotateTo(cam, iTween.Hash("x", 26f, "y", 110f, "z", 1.25f));
        Invoke("CamAnim4", 0.95f);
    }
    private void CamAnim4()
    {
        iTween.RotateTo(cam, iTween.Hash("x", 0f, "y", 90f, "z", 0f, "time", 0.8f));
        // Only x is given, so cam keeps its current y and z.
        iTween.MoveTo(cam, iTween.Hash("x", 28.26f, "time", 1f));
        Invoke("CamAnim5", 0.95f);
        
    }
    private void CamAnim5()
    {
        iTween.MoveTo(cam, iTween.Hash("x", 30.61f, "y", 2.6f, "time", 0.8f));
        iTween.RotateTo(cam, iTween.Hash("x", 0, "y", 0, "z", 0f, "time", 3f));
        Invoke("CamAnim6", 2.2f);
    }
    private void CamAnim6()
    {
        // The controls are hidden only now, at the end of the cutscene, and the loading image is
        // shown.
        buttons.SetActive(false);
        Ljoy.enabled = false;
        Rjoy.enabled = false;
        loadIMG.SetActive(true);
        Invoke("CamAnim7", 0.1f);
        
    }
    private void CamAnim7()
    {
        // Like the other scene ends, it shows the ad once, guarded by usedAd.
        if (!admob.usedAd)
        {
            admob.usedAd = true;
            admob.interstitialShow();
        }
    }
}
