/*
 * Lets one picture slot trade pictures with a single held picture whose state lives on mgr. Four
 * put flags record which picture object is placed here, and mgr's four has flags record which one
 * is held. Pict1 reads all eight flags and takes the first branch whose pattern matches exactly. A
 * placed picture with nothing held is picked up, a placed picture with a different held one is
 * swapped, and an empty slot with one held picture takes it back. Any other mix, such as two flags
 * set on one side or nothing set at all, leaves everything unchanged.
 */
using UnityEngine;

public class testokikae : MonoBehaviour
{
    /// <summary>
    /// Holds the has flags that Pict1 reads and writes. It must be assigned before Pict1 runs.
    /// </summary>
    public OkikaeMGR mgr;
    public GameObject red, black, white, blue;
    /// <summary>
    /// A branch only matches when exactly one of these, or none, is set. Each branch keeps the
    /// picture object's active state in step with its flag.
    /// </summary>
    public bool putRed, putBlack, putWhite, putBlue;

    /// <summary>
    /// Each call makes one move, so calling it twice in a row with nothing else changing returns
    /// every flag and object to its starting state.
    /// </summary>
    public void Pict1()//切り替えボタンを押すと絵が切り替わる
    {
        if (putRed == true && putBlack == false && putWhite == false && putBlue == false && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            // Pick-up case: the slot becomes empty and red moves to the hand.
            red.SetActive(false);
            putRed = false;
            mgr.hasRed = true;
        }
        else if (putRed == false && putBlack == true && putWhite == false && putBlue == false && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            black.SetActive(false);
            putBlack = false;
            mgr.hasBlack = true;
        }
        else if (putRed == false && putBlack == false && putWhite == true && putBlue == false && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            white.SetActive(false);
            putWhite = false;
            mgr.hasWhite = true;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == true && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            blue.SetActive(false);
            putBlue = false;
            mgr.hasBlue = true;
        }
        else if (putRed == true && putBlack == false && putWhite == false && putBlue == false && mgr.hasBlack == true && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            // Swap case, traced: putRed and hasBlack come in true. Red is hidden and held, and
            // black is shown and placed, so putBlack and hasRed come out true.
            red.SetActive(false);
            putRed = false;
            mgr.hasRed = true;
            black.SetActive(true);
            putBlack = true;
            mgr.hasBlack = false;
        }
        else if (putRed == true && putBlack == false && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == true && mgr.hasBlue == false)
        {
            red.SetActive(false);
            putRed = false;
            mgr.hasRed = true;
            white.SetActive(true);
            putWhite = true;
            mgr.hasWhite = false;
        }
        else if (putRed == true && putBlack == false && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == true)
        {
            red.SetActive(false);
            putRed = false;
            mgr.hasRed = true;
            blue.SetActive(true);
            putBlue = true;
            mgr.hasBlue = false;
        }
        else if (putRed == false && putBlack == true && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == true && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            // The same swap in the other direction: placed black and held red trade places. The
            // next call with no other change therefore lands in the branch that sets putRed and
            // hasBlack again.
            black.SetActive(false);
            putBlack = false;
            mgr.hasRed = false;
            red.SetActive(true);
            putRed = true;
            mgr.hasBlack = true;
        }
        else if (putRed == false && putBlack == true && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == true && mgr.hasBlue == false)
        {
            black.SetActive(false);
            putBlack = false;
            mgr.hasWhite = false;
            white.SetActive(true);
            putWhite = true;
            mgr.hasBlack = true;
        }
        else if (putRed == false && putBlack == true && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == true)
        {
            black.SetActive(false);
            putBlack = false;
            mgr.hasBlue = false;
            blue.SetActive(true);
            putBlue = true;
            mgr.hasBlack = true;
        }
        else if (putRed == false && putBlack == false && putWhite == true && putBlue == false && mgr.hasBlack == false && mgr.hasRed == true && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            // White placed and red held trade places. Each swap branch clears one has flag and
            // sets another, so mgr still holds exactly one picture.
            white.SetActive(false);
            putWhite = false;
            mgr.hasRed = false;
            red.SetActive(true);
            putRed = true;
            mgr.hasWhite = true;
        }
        else if (putRed == false && putBlack == false && putWhite == true && putBlue == false && mgr.hasBlack == true && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            white.SetActive(false);
            putWhite = false;
            mgr.hasBlack = false;
            black.SetActive(true);
            putBlack = true;
            mgr.hasWhite = true;
        }
        else if (putRed == false && putBlack == false && putWhite == true && putBlue == false && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == true)
        {
            white.SetActive(false);
            putWhite = false;
            mgr.hasBlue = false;
            blue.SetActive(true);
            putBlue = true;
            mgr.hasWhite = true;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == true && mgr.hasBlack == false && mgr.hasRed == true && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            blue.SetActive(false);
            putBlue = false;
            mgr.hasRed = false;
            red.SetActive(true);
            putRed = true;
            mgr.hasBlue = true;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == true && mgr.hasBlack == true && mgr.hasRed == false && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            blue.SetActive(false);
            putBlue = false;
            mgr.hasBlack = false;
            black.SetActive(true);
            putBlack = true;
            mgr.hasBlue = true;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == true && mgr.hasBlack == false && mgr.hasRed == false && mgr.hasWhite == true && mgr.hasBlue == false)
        {
            blue.SetActive(false);
            putBlue = false;
            mgr.hasWhite = false;
            white.SetActive(true);
            putWhite = true;
            mgr.hasBlue = true;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == false && mgr.hasBlack == false && mgr.hasRed == true && mgr.hasWhite == false && mgr.hasBlue == false)//　リセット
        {
            // Put-down case: the empty slot takes back the held red picture and the hand becomes
            // empty.
            red.SetActive(true);
            putRed = true;
            mgr.hasRed = false;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == false && mgr.hasRed == false && mgr.hasBlack == true && mgr.hasWhite == false && mgr.hasBlue == false)
        {
            black.SetActive(true);
            putBlack = true;
            mgr.hasBlack = false;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == false && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == true && mgr.hasBlue == false)
        {
            white.SetActive(true);
            putWhite = true;
            mgr.hasWhite = false;
        }
        else if (putRed == false && putBlack == false && putWhite == false && putBlue == false && mgr.hasRed == false && mgr.hasBlack == false && mgr.hasWhite == false && mgr.hasBlue == true)
        {
            // Blue is the last put-down. When no branch above matches, for example with putRed and
            // hasRed both true, the method returns without touching any object.
            blue.SetActive(true);
            putBlue = true;
            mgr.hasBlue = false;
        }
    }
}
