/*
 * Every frame, reads the nine candle flags set by the CandleFlameEvent scripts and compares them
 * with three exact lit/unlit patterns. On a match it deactivates that pattern's wall, and any
 * other combination reactivates all three walls. openY, openN and openOther report which pattern
 * currently holds. The audioPlayed flags make fx sound once each time a pattern is entered, and
 * leaving the pattern clears the flag.
 */
using UnityEngine;

public class CandleFlame_HideWalls : MonoBehaviour
{
    public bool candle1;
    public bool candle2;
    public bool candle3;
    public bool candle4;
    public bool candle5;
    public bool candle6;
    public bool candle7;
    public bool candle8;
    public bool candle9;
    public GameObject WallHiding1;
    public GameObject WallHiding2;
    public GameObject WallHiding3;
    public bool openY;
    public bool openN;
    public bool openOther;
    AudioSource audioSource;
    public AudioClip fx;
    bool audioPlayed1;
    bool audioPlayed2;
    bool audioPlayed3;
    void Start()
    {
       audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }

    void Update()
    {
        // Each match is exact: here candles 1, 4, 5, 6 and 7 must be lit and 2, 3, 8 and 9 out.
        // One extra lit candle falls through to the else branch.
        if (candle1 == true && candle2 == false && candle3 == false && candle4 == true && candle5 == true && candle6 == true && candle7 == true && candle8 == false && candle9 == false)
        {
            openY = true;
            openN = false;
            openOther = false;
            // Only the other two audio flags are cleared here; clearing audioPlayed1 would replay
            // fx every frame while the pattern holds.
            audioPlayed2 = false;
            audioPlayed3 = false;
            OpenY();
        }
        else if (candle1 == true && candle2 == true && candle3 == true && candle4 == false && candle5 == true && candle6 == false && candle7 == true && candle8 == true && candle9 == true)
        {
            openY = false;
            openN = true;
            openOther = false;
            audioPlayed1 = false;
            audioPlayed3 = false;
            OpenN();
        }
        else if(candle1 == false && candle2 == true && candle3 == true && candle4 == true && candle5 == true && candle6 == false && candle7 == false && candle8 == true && candle9 == true)
        {
            openY = false;
            openN = false;
            openOther = true;
            audioPlayed1 = false;
            audioPlayed2 = false;
            OpenO();
        }
        else
        {
            openY = false;
            openN = false;
            openOther = false;
            audioPlayed1 = false;
            audioPlayed2 = false;
            audioPlayed3 = false;
            // Runs on every non-matching frame, so the walls are forced back on even if something
            // else hid them.
            CloseAllWalls();
        }
    }

    void OpenY()
    {
        if (audioPlayed1==false)
        {
            audioPlayed1 = true;
            audioSource.PlayOneShot(fx);
        }
        // The wall is deactivated every frame while the pattern holds; only the sound is guarded.
        WallHiding1.SetActive(false);
    }
    void OpenN()
    {
        if (audioPlayed2 == false)
        {
            audioPlayed2 = true;
            audioSource.PlayOneShot(fx);
        }
        WallHiding2.SetActive(false);
    }
    void OpenO()
    {
        if (audioPlayed3 == false)
        {
            audioPlayed3 = true;
            audioSource.PlayOneShot(fx);
        }
        WallHiding3.SetActive(false);
    }

    void CloseAllWalls()
    {
        WallHiding1.SetActive(true);
        WallHiding2.SetActive(true);
        WallHiding3.SetActive(true);
    }
}
