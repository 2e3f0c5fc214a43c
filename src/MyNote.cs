/*
 * Runs a four-page notebook in which one page object is shown at a time, chosen by the bool flags
 * page1 to page4. Update applies the flags to note1 to note4 each frame. NextPage and BackPage
 * move the true flag around the four pages in a loop and play a page-turn sound. OnEnable and
 * CloseMyNote set the flags up for each opening. Paired opener and closer methods show one detail
 * object from n1 to n24 or a1 to a9 while hiding the back, next and close buttons, and restore
 * those buttons when the detail is closed.
 */
using UnityEngine;


public class MyNote : MonoBehaviour
{
    /// <summary>
    /// CloseMyNote turns this back on as the notebook closes.
    /// </summary>
    public GameObject noteButton;
    /// <summary>
    /// Navigation buttons. Every detail opener below hides all three and every matching closer
    /// shows all three again, so they cannot be pressed while a detail object is up.
    /// </summary>
    public GameObject back, close, next;
    /// <summary>
    /// The four page objects. Only Update switches them on and off, according to the page flags.
    /// </summary>
    public GameObject note1, note2, note3, note4;
    /// <summary>
    /// Detail objects opened by Note1 to Note24. Update never touches them, so each one stays
    /// active until its own Close method runs.
    /// </summary>
    public GameObject n1, n2, n3, n4, n5, n6, n7, n8, n9, n10, n11, n12, n13, n14, 
        n15, n16, n17, n18, n19, n20, n21, n22, n23, n24;
    /// <summary>
    /// Detail objects opened by Notea1 to Notea9, handled the same way as n1 to n24.
    /// </summary>
    public GameObject a1, a2, a3, a4, a5, a6, a7, a8, a9;
    /// <summary>
    /// Only one flag is meant to be true at a time. If more were, Update would show the earliest
    /// and NextPage would move the earliest, but BackPage tests page1, page4, page3 and then page2,
    /// so it could move a different one.
    /// </summary>
    public bool page1, page2, page3, page4;

    AudioSource audioSource;
    /// <summary>
    /// fx is the page-turn sound, played through this object's AudioSource; fx2 is the close sound.
    /// </summary>
    public AudioClip fx, fx2;

    /// <summary>
    /// The page-turn sounds play through this cached AudioSource.
    /// </summary>
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Runs on every activation, not only the first, so each opening starts at page 1 before the
    /// next Update shows it.
    /// </summary>
    void OnEnable()
    {
        page1 = true;
    }

    /// <summary>
    /// Re-applies the page objects every frame from the flags, not only when a flag changes, so a
    /// flag set by NextPage, BackPage or the Inspector shows on the next frame. If no flag is true,
    /// no branch runs and the page objects keep whatever state they last had.
    /// </summary>
    void Update()
    {
        if (page1)
        {
            note1.SetActive(true);
            note2.SetActive(false);
            note3.SetActive(false);
            note4.SetActive(false);
        }
        else if (page2)
        {
            note2.SetActive(true);
            note1.SetActive(false);
            note3.SetActive(false);
            note4.SetActive(false);
        }
        else if (page3)
        {
            note3.SetActive(true);
            note1.SetActive(false);
            note2.SetActive(false);
            note4.SetActive(false);
        }
        else if (page4)
        {
            note4.SetActive(true);
            note1.SetActive(false);
            note2.SetActive(false);
            note3.SetActive(false);
        }
    }

    /// <summary>
    /// Clearing all flags here is what leaves page1 as the only flag when OnEnable runs on
    /// reopening. noteButton is shown again so the notebook can be reopened, and this object hides
    /// itself last. The close sound plays through the main camera's AudioSource, which stays on
    /// when this object hides.
    /// </summary>
    public void CloseMyNote()
    {
        // The camera is looked up by tag on each close. A camera tagged MainCamera with an
        // AudioSource must therefore be in the scene, or this line throws before the flags are
        // cleared.
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().PlayOneShot(fx2);
        page1 = false;
        page2 = false;
        page3 = false;
        page4 = false;
        noteButton.SetActive(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the true flag forward through pages 1, 2, 3 and 4, then back to 1, and plays fx. For
    /// example, with page4 true a call clears it and sets page1, and the next Update shows note1.
    /// With no flag true, no branch matches and no sound plays.
    /// </summary>
    public void NextPage()
    {
        if (page1)
        {
            audioSource.PlayOneShot(fx);
            page1 = false;
            page2 = true;
        }
        else if (page2)
        {
            audioSource.PlayOneShot(fx);
            page2 = false;
            page3 = true;
        }
        else if (page3)
        {
            audioSource.PlayOneShot(fx);
            page3 = false;
            page4 = true;
        }
        else if (page4)
        {
            audioSource.PlayOneShot(fx);
            page4 = false;
            page1 = true;
        }
    }

    /// <summary>
    /// Mirror of NextPage, looping from 1 to 4 to 3 to 2 and back to 1. Because page1 wraps to
    /// page4 here, going back from the first page lands on the last.
    /// </summary>
    public void BackPage()
    {
        if (page1)
        {
            audioSource.PlayOneShot(fx);
            page1 = false;
            page4 = true;
        }
        else if (page4)
        {
            audioSource.PlayOneShot(fx);
            page4 = false;
            page3 = true;
        }
        else if (page3)
        {
            audioSource.PlayOneShot(fx);
            page3 = false;
            page2 = true;
        }
        else if (page2)
        {
            audioSource.PlayOneShot(fx);
            page2 = false;
            page1 = true;
        }
    }




    /// <summary>
    /// Hides the three navigation buttons before showing n1, so the reader must close the detail
    /// through Note1Close to get paging back. Every NoteN and NoteaN opener below follows the same
    /// pattern.
    /// </summary>
    public void Note1()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n1.SetActive(true);
    }

    /// <summary>
    /// Shows back, next and close whatever their state was before, then hides n1.
    /// </summary>
    public void Note1Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n1.SetActive(false);
    }
    
    public void Note2()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n2.SetActive(true);
    }

    public void Note2Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n2.SetActive(false);
    }

    public void Note3()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n3.SetActive(true);
    }

    public void Note3Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n3.SetActive(false);
    }

    public void Note4()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n4.SetActive(true);
    }

    public void Note4Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n4.SetActive(false);
    }

    public void Note5()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n5.SetActive(true);
    }

    public void Note5Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n5.SetActive(false);
    }

    public void Note6()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n6.SetActive(true);
    }

    public void Note6Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n6.SetActive(false);
    }

    public void Note7()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n7.SetActive(true);
    }

    public void Note7Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n7.SetActive(false);
    }

    public void Note8()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n8.SetActive(true);
    }

    public void Note8Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n8.SetActive(false);
    }

    public void Note9()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n9.SetActive(true);
    }

    public void Note9Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n9.SetActive(false);
    }

    public void Note10()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n10.SetActive(true);
    }

    public void Note10Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n10.SetActive(false);
    }

    public void Note11()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n11.SetActive(true);
    }

    public void Note11Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n11.SetActive(false);
    }

    /// <summary>
    /// Like every opener, this only switches objects on and off. It does not check the page flags,
    /// so it works whichever page is showing.
    /// </summary>
    public void Note12()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n12.SetActive(true);
    }

    public void Note12Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n12.SetActive(false);
    }

    public void Note13()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n13.SetActive(true);
    }

    public void Note13Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n13.SetActive(false);
    }

    public void Note14()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n14.SetActive(true);
    }

    public void Note14Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n14.SetActive(false);
    }

    public void Note15()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n15.SetActive(true);
    }

    public void Note15Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n15.SetActive(false);
    }

    public void Note16()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n16.SetActive(true);
    }

    public void Note16Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n16.SetActive(false);
    }

    public void Note17()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n17.SetActive(true);
    }

    public void Note17Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n17.SetActive(false);
    }

    public void Note18()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n18.SetActive(true);
    }

    public void Note18Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n18.SetActive(false);
    }

    public void Note19()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n19.SetActive(true);
    }

    public void Note19Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n19.SetActive(false);
    }

    public void Note20()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n20.SetActive(true);
    }

    public void Note20Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n20.SetActive(false);
    }

    public void Note21()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n21.SetActive(true);
    }

    public void Note21Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n21.SetActive(false);
    }

    public void Note22()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n22.SetActive(true);
    }

    public void Note22Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n22.SetActive(false);
    }

    public void Note23()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n23.SetActive(true);
    }

    public void Note23Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n23.SetActive(false);
    }

    /// <summary>
    /// Last of the n series. Each of n1 to n24 has one opener and one closer with this identical
    /// shape.
    /// </summary>
    public void Note24()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        n24.SetActive(true);
    }

    public void Note24Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        n24.SetActive(false);
    }


    /// <summary>
    /// The a series opens a1 to a9 with the same button handling as the n series.
    /// </summary>
    public void Notea1()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a1.SetActive(true);
    }

    public void Notea1Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a1.SetActive(false);
    }

    public void Notea2()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a2.SetActive(true);
    }

    public void Notea2Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a2.SetActive(false);
    }

    public void Notea3()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a3.SetActive(true);
    }

    public void Notea3Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a3.SetActive(false);
    }

    public void Notea4()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a4.SetActive(true);
    }

    public void Notea4Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a4.SetActive(false);
    }

    public void Notea5()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a5.SetActive(true);
    }

    public void Notea5Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a5.SetActive(false);
    }

    public void Notea6()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a6.SetActive(true);
    }

    public void Notea6Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a6.SetActive(false);
    }

    public void Notea7()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a7.SetActive(true);
    }

    public void Notea7Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a7.SetActive(false);
    }

    public void Notea8()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a8.SetActive(true);
    }

    public void Notea8Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a8.SetActive(false);
    }

    public void Notea9()
    {
        back.SetActive(false);
        next.SetActive(false);
        close.SetActive(false);
        a9.SetActive(true);
    }

    /// <summary>
    /// Last closer. After it runs, the navigation buttons are on and a9 is off, which is the state
    /// Update and the paging methods expect.
    /// </summary>
    public void Notea9Close()
    {
        back.SetActive(true);
        next.SetActive(true);
        close.SetActive(true);
        a9.SetActive(false);
    }
}
