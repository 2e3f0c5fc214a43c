/*
 * Runs a four-digit keypad. Each digit button fills the next empty slot by showing that digit's
 * object in that slot, C clears everything, and E unlocks the door only when the entry matches.
 * The t flags record which slots are filled, always in order, and the good flags record which
 * slots hold the expected digit. Presses after the fourth slot is filled only play the click, and
 * a wrong entry on E resets the pad through PushC.
 */
using UnityEngine;

public class Scene4_KeyPad : MonoBehaviour
{
    /// <summary>
    /// t1..t4 mark slots 1–4 as filled; they are set only in order, so if a later flag is true,
    /// every earlier one is too.
    /// </summary>
    public bool t1, t2, t3, t4;

    /// <summary>
    /// goodN is set only when slot N receives its expected digit; no digit button clears it, only
    /// PushC does.
    /// </summary>
    public bool good1, good2, good3, good4;

    /// <summary>
    /// nXY is the object shown for digit Y in slot X, with digit 0 stored as nX0; for example, n24
    /// shows a 4 in the second slot.
    /// </summary>
    public GameObject n11, n12, n13, n14, n15, n16, n17, n18, n19, n10, n21, n22, n23, n24, n25, n26, n27, n28,
        n29, n20, n31, n32, n33, n34, n35, n36, n37, n38, n39, n30, n41, n42, n43, n44, n45, n46, n47, n48, n49, n40;
    public Door door;

    public AudioSource audioSource;
    public AudioClip fx;
    public AudioClip fx2;
    public AudioClip fx3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each PushN picks the first unfilled slot by checking t1 to t4 in order, marks it, and shows
    /// that slot's digit object; with all four slots filled every branch fails and only the click
    /// plays.
    /// </summary>
    public void Push1()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n11.SetActive(true);
            // This is the only place good1 is set: digit 1 is the expected digit for the first
            // slot.
            good1 = true;
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n21.SetActive(true);
        }
        else if(t1 && t2 && !t3)
        {
            t3 = true;
            n31.SetActive(true);
        }
        else if(t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n41.SetActive(true);
        }
    }

    public void Push2()
    {
        audioSource.PlayOneShot(fx);
        // Same slot logic as Push1; digit 2 is not the expected digit for any slot, so no good
        // flag is set here.
        if (!t1)
        {
            t1 = true;
            n12.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n22.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n32.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n42.SetActive(true);
        }
    }

    public void Push3()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n13.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n23.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n33.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n43.SetActive(true);
        }
    }

    public void Push4()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n14.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n24.SetActive(true);
            // Digit 4 is expected in both the second and third slots, so this button sets good2
            // here and good3 below.
            good2 = true;
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n34.SetActive(true);
            good3 = true;
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n44.SetActive(true);
        }
    }

    public void Push5()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n15.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n25.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n35.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n45.SetActive(true);
        }
    }

    public void Push6()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n16.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n26.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n36.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n46.SetActive(true);
        }
    }

    public void Push7()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n17.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n27.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n37.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n47.SetActive(true);
        }
    }

    public void Push8()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n18.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n28.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n38.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n48.SetActive(true);
        }
    }

    public void Push9()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n19.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n29.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n39.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n49.SetActive(true);
        }
    }

    public void Push0()
    {
        audioSource.PlayOneShot(fx);
        if (!t1)
        {
            t1 = true;
            n10.SetActive(true);
        }
        else if (t1 && !t2)
        {
            t2 = true;
            n20.SetActive(true);
        }
        else if (t1 && t2 && !t3)
        {
            t3 = true;
            n30.SetActive(true);
        }
        else if (t1 && t2 && t3 && !t4)
        {
            t4 = true;
            n40.SetActive(true);
            // Digit 0 in the fourth slot sets good4.
            good4 = true;
        }
    }

    /// <summary>
    /// Resets every slot and match flag and hides all forty digit objects, returning the pad to
    /// empty; PushE also calls this after a wrong entry.
    /// </summary>
    public void PushC()
    {
        audioSource.PlayOneShot(fx2);
        t1 = false;
        t2 = false;
        t3 = false;
        t4 = false;

        good1 = false;
        good2 = false;
        good3 = false;
        good4 = false;

        n11.SetActive(false);
        n12.SetActive(false);
        n13.SetActive(false);
        n14.SetActive(false);
        n15.SetActive(false);
        n16.SetActive(false);
        n17.SetActive(false);
        n18.SetActive(false);
        n19.SetActive(false);
        n10.SetActive(false);

        n21.SetActive(false);
        n22.SetActive(false);
        n23.SetActive(false);
        n24.SetActive(false);
        n25.SetActive(false);
        n26.SetActive(false);
        n27.SetActive(false);
        n28.SetActive(false);
        n29.SetActive(false);
        n20.SetActive(false);

        n31.SetActive(false);
        n32.SetActive(false);
        n33.SetActive(false);
        n34.SetActive(false);
        n35.SetActive(false);
        n36.SetActive(false);
        n37.SetActive(false);
        n38.SetActive(false);
        n39.SetActive(false);
        n30.SetActive(false);

        n41.SetActive(false);
        n42.SetActive(false);
        n43.SetActive(false);
        n44.SetActive(false);
        n45.SetActive(false);
        n46.SetActive(false);
        n47.SetActive(false);
        n48.SetActive(false);
        n49.SetActive(false);
        n40.SetActive(false);
    }

    public void PushE()
    {
        // Because each slot is filled at most once between clears, all four good flags together
        // mean the expected digit went into every slot.
        if(good1 && good2 && good3 && good4)
        {
            // Only door.isLocked changes here; the flags stay set, so pressing E again replays
            // fx3.
            audioSource.PlayOneShot(fx3);
            door.isLocked = false;
        }
        else
        {
            // A wrong or incomplete entry, for example only three digits, wipes the pad, and
            // PushC's fx2 plays instead of fx3.
            PushC();
        }
    }
}
