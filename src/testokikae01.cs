/*
 * Runs a slot that shows one of four coloured pieces, or none, and trades that piece with the one
 * the player carries. The player's piece is tracked by the has flags on mgr. Update sets the
 * object's layer from those flags and from this script's put flags. Pict1 matches all eight flags
 * against twenty exact patterns that take, swap or place a piece, turns off the player's input and
 * HUD, and starts a frame animation. Each pattern then runs a chain of Invoke-timed steps that
 * move the frame, switch which piece objects are visible, and finally turn the input back on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// State lives in eight flags: putRed, putBlack, putWhite and putBlue here for what the slot shows,
/// and mgr's hasRed, hasBlack, hasWhite and hasBlue for what the player holds. Every branch of
/// Pict1 needs at most one flag of each group to be true.
/// </summary>
public class testokikae01 : MonoBehaviour
{
    /// <summary>
    /// Holds the has flags that stand for the piece the player carries; this script both tests them
    /// and writes them as pieces move.
    /// </summary>
    public OkikaeMGR01 mgr;
    /// <summary>
    /// Object that every step moves in local x and z between three spots: (0, 0), (-0.045, 0.08)
    /// and (-0.14, -0.06). It is deactivated after a piece leaves the slot and activated again
    /// before one goes in.
    /// </summary>
    public GameObject frame;
    /// <summary>
    /// Piece objects toggled with SetActive: the one leaving the slot is hidden and the one
    /// arriving is shown while the frame is out of view.
    /// </summary>
    public GameObject red;
    public GameObject black;
    public GameObject white;
    public GameObject blue;

    /// <summary>
    /// True while the slot holds that piece. Pict1 clears a flag at once when the piece is taken,
    /// and a later step or the place branch sets it.
    /// </summary>
    public bool putRed;
    public bool putBlack;
    public bool putWhite;
    public bool putBlue;

    /// <summary>
    /// Input and HUD parts that Pict1 switches off at the start of every case and that the last
    /// step of every chain switches back on, so they stay off for the whole animation.
    /// </summary>
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    /// <summary>
    /// Both this field and icons are overwritten in Start from tagged objects, so any value set in
    /// the inspector is replaced.
    /// </summary>
    public Interact interact;
    public GameObject icons;

    void Start()
    {
        // If no object carries the MainCamera tag, FindGameObjectWithTag returns null and the
        // GetComponent call throws.
        interact = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Interact>();
        icons    = GameObject.FindGameObjectWithTag("Icons");
    }

    /// <summary>
    /// Recomputes the layer every frame from all eight flags, so it follows the changes that
    /// Pict1's timed steps make partway through an animation.
    /// </summary>
    void Update()
    {
        if (putRed==false && putBlack==false && putWhite==false && putBlue==false
         && mgr.hasBlack==false && mgr.hasRed==false && mgr.hasWhite==false && mgr.hasBlue==false)
        {
            // Layer 0 is Unity's Default layer. It is used only when the slot is empty and the
            // player holds nothing, which is one of the states where Pict1 matches no branch.
            this.gameObject.layer=0;
        }
        else
        {
            // Any set flag gives layer 8. This includes the middle of a swap, where mgr briefly
            // reports two held pieces.
            this.gameObject.layer=8;
        }
    }

    /// <summary>
    /// Entry point for using the slot. It does nothing when the flags fit none of the twenty
    /// patterns, for example when two put flags are set. Example: putRed true and the other seven
    /// flags false hits the first branch and starts the red take chain.
    /// </summary>
    public void Pict1()
    {
        // Take cases, this one and the next three: the slot holds one piece and the player holds
        // nothing.
        if (putRed && !putBlack && !putWhite && !putBlue && !mgr.hasRed && !mgr.hasBlack && !mgr.hasWhite && !mgr.hasBlue)
        {
            // Input and HUD are switched off in this order in every branch, and the final step of
            // the chosen chain undoes all six.
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            // Moves the frame in local coordinates to x -0.045, z 0.08. Only x and z are given, so
            // the local y is not part of the target.
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            // The flags flip before any animation runs, so from here on the slot reads as empty
            // and the player as holding red. That is the exact state the red place branch tests.
            putRed=false;
            mgr.hasRed=true;
            // The 1.2 s delay lets the first move run before Pict1Move01 sends the frame away.
            // That step hides the frame after 1 s and restores input 0.2 s later, so input is off
            // for 2.4 s in all.
            Invoke(nameof(Pict1Move01),1.2f);
        }
        else if (!putRed && putBlack && !putWhite && !putBlue && !mgr.hasRed && !mgr.hasBlack && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlack=false;
            mgr.hasBlack=true;
            Invoke(nameof(Pict2Move01),1.2f);
        }
        else if (!putRed && !putBlack && putWhite && !putBlue && !mgr.hasRed && !mgr.hasBlack && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putWhite=false;
            mgr.hasWhite=true;
            Invoke(nameof(Pict3Move01),1.2f);
        }
        else if (!putRed && !putBlack && !putWhite && putBlue && !mgr.hasRed && !mgr.hasBlack && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlue=false;
            mgr.hasBlue=true;
            Invoke(nameof(Pict4Move01),1.2f);
        }
        else if (putRed && !putBlack && !putWhite && !putBlue && mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            // While two has flags are set, no branch matches, so calls to Pict1 do nothing until
            // the swap chain clears one of them.
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putRed=false;
            mgr.hasRed=true;
            Invoke(nameof(Pict5Move01),1.2f);
        }
        else if (putRed && !putBlack && !putWhite && !putBlue && !mgr.hasBlack && !mgr.hasRed && mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putRed=false;
            mgr.hasRed=true;
            Invoke(nameof(Pict6Move01),1.2f);
        }
        else if (putRed && !putBlack && !putWhite && !putBlue && !mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putRed=false;
            mgr.hasRed=true;
            Invoke(nameof(Pict7Move01),1.2f);
        }
        else if (!putRed && putBlack && !putWhite && !putBlue && !mgr.hasBlack && mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlack=false;
            mgr.hasBlack=true;
            Invoke(nameof(Pict8Move01),1.2f);
        }
        else if (!putRed && putBlack && !putWhite && !putBlue && !mgr.hasBlack && !mgr.hasRed && mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlack=false;
            mgr.hasBlack=true;
            Invoke(nameof(Pict9Move01),1.2f);
        }
        else if (!putRed && putBlack && !putWhite && !putBlue && !mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlack=false;
            mgr.hasBlack=true;
            Invoke(nameof(Pict10Move01),1.2f);
        }
        else if (!putRed && !putBlack && putWhite && !putBlue && !mgr.hasBlack && mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putWhite=false;
            mgr.hasWhite=true;
            Invoke(nameof(Pict11Move01),1.2f);
        }
        else if (!putRed && !putBlack && putWhite && !putBlue && mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putWhite=false;
            mgr.hasWhite=true;
            Invoke(nameof(Pict12Move01),1.2f);
        }
        else if (!putRed && !putBlack && putWhite && !putBlue && !mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putWhite=false;
            mgr.hasWhite=true;
            Invoke(nameof(Pict13Move01),1.2f);
        }
        else if (!putRed && !putBlack && !putWhite && putBlue && !mgr.hasBlack && mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlue=false;
            mgr.hasBlue=true;
            Invoke(nameof(Pict14Move01),1.2f);
        }
        else if (!putRed && !putBlack && !putWhite && putBlue && mgr.hasBlack && !mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlue=false;
            mgr.hasBlue=true;
            Invoke(nameof(Pict15Move01),1.2f);
        }
        else if (!putRed && !putBlack && !putWhite && putBlue && !mgr.hasBlack && !mgr.hasRed && mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            putBlue=false;
            mgr.hasBlue=true;
            Invoke(nameof(Pict16Move01),1.2f);
        }
        else if (!putRed && !putBlack && !putWhite && !putBlue && !mgr.hasBlack && mgr.hasRed && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);

            // The frame was deactivated by the last take, so it is activated, and the piece shown,
            // before the frame is moved.
            frame.SetActive(true);
            red.SetActive(true);
            putRed=true;
            mgr.hasRed=false;
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            // The delay is 1 s here rather than 1.2 s. Pict17Move01 settles the frame at (0, 0),
            // and input returns 2 s after this call.
            Invoke(nameof(Pict17Move01),1f);
        }
        else if (!putRed && !putBlack && !putWhite && !putBlue && !mgr.hasRed && mgr.hasBlack && !mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);

            frame.SetActive(true);
            black.SetActive(true);
            putBlack=true;
            mgr.hasBlack=false;
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            Invoke(nameof(Pict17Move01),1f);
        }
        else if (!putRed && !putBlack && !putWhite && !putBlue && !mgr.hasRed && !mgr.hasBlack && mgr.hasWhite && !mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);

            frame.SetActive(true);
            white.SetActive(true);
            putWhite=true;
            mgr.hasWhite=false;
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            Invoke(nameof(Pict17Move01),1f);
        }
        else if (!putRed && !putBlack && !putWhite && !putBlue && !mgr.hasRed && !mgr.hasBlack && !mgr.hasWhite && mgr.hasBlue)
        {
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            icons.SetActive(false);

            frame.SetActive(true);
            blue.SetActive(true);
            putBlue=true;
            mgr.hasBlue=false;
            iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
            Invoke(nameof(Pict17Move01),1f);
        }
    }


    /// <summary>
    /// Second move of the red take: sends the frame to x -0.14, z -0.06 and waits 1 s before hiding
    /// it.
    /// </summary>
    void Pict1Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict1Move02),1f);
    }
    /// <summary>
    /// Hides the frame and the red piece together. The extra 0.2 s before Pict1Move03 keeps input
    /// off until both are gone.
    /// </summary>
    void Pict1Move02()
    {
        frame.SetActive(false);
        red.SetActive(false);
        Invoke(nameof(Pict1Move03),0.2f);
    }
    /// <summary>
    /// Ends the red take. The flags were already changed in Pict1, so this step only restores input
    /// and HUD.
    /// </summary>
    void Pict1Move03()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Same move as Pict1Move01, for the black take.
    /// </summary>
    void Pict2Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict2Move02),1f);
    }
    /// <summary>
    /// Hides the frame and the black piece.
    /// </summary>
    void Pict2Move02()
    {
        frame.SetActive(false);
        black.SetActive(false);
        Invoke(nameof(Pict2Move03),0.2f);
    }
    /// <summary>
    /// Ends the black take by restoring input and HUD.
    /// </summary>
    void Pict2Move03()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Same move, for the white take.
    /// </summary>
    void Pict3Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict3Move02),1f);
    }
    /// <summary>
    /// Hides the frame and the white piece.
    /// </summary>
    void Pict3Move02()
    {
        frame.SetActive(false);
        white.SetActive(false);
        Invoke(nameof(Pict3Move03),0.2f);
    }
    /// <summary>
    /// Ends the white take.
    /// </summary>
    void Pict3Move03()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Same move, for the blue take.
    /// </summary>
    void Pict4Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict4Move02),1f);
    }
    /// <summary>
    /// Hides the frame and the blue piece.
    /// </summary>
    void Pict4Move02()
    {
        frame.SetActive(false);
        blue.SetActive(false);
        Invoke(nameof(Pict4Move03),0.2f);
    }
    /// <summary>
    /// Ends the blue take.
    /// </summary>
    void Pict4Move03()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// First leg of the red-for-black swap: the frame leaves exactly as in a plain take.
    /// </summary>
    void Pict5Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict5Move02),1f);
    }
    /// <summary>
    /// While the frame is hidden, red is switched off and black on, so the piece changes out of
    /// view.
    /// </summary>
    void Pict5Move02()
    {
        frame.SetActive(false);
        red.SetActive(false);
        black.SetActive(true);
        Invoke(nameof(Pict5Move03),0.2f);
    }
    /// <summary>
    /// Black becomes the slot's piece and stops being held. Here mgr drops back to a single held
    /// piece, red, and the frame moves in to (-0.045, 0.08).
    /// </summary>
    void Pict5Move03()
    {
        frame.SetActive(true);
        putBlack=true;
        mgr.hasBlack=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict5Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0) after a further second.
    /// </summary>
    void Pict5Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict5Move05),1f);
    }
    /// <summary>
    /// Restores input 4.4 s after Pict1: 1.2 + 1 + 0.2 + 1 + 1. Every swap chain has this same
    /// timing.
    /// </summary>
    void Pict5Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Red-for-white swap, leg one: the frame moves out to (-0.14, -0.06).
    /// </summary>
    void Pict6Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict6Move02),1f);
    }
    /// <summary>
    /// Swaps the visible piece from red to white while the frame is hidden.
    /// </summary>
    void Pict6Move02()
    {
        frame.SetActive(false);
        red.SetActive(false);
        white.SetActive(true);
        Invoke(nameof(Pict6Move03),0.2f);
    }
    /// <summary>
    /// Marks white as in the slot and clears hasWhite, then brings the frame back in.
    /// </summary>
    void Pict6Move03()
    {
        frame.SetActive(true);
        putWhite=true;
        mgr.hasWhite=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict6Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict6Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict6Move05),1f);
    }
    /// <summary>
    /// Ends the red-for-white swap.
    /// </summary>
    void Pict6Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Red-for-blue swap, leg one.
    /// </summary>
    void Pict7Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict7Move02),1f);
    }
    /// <summary>
    /// Swaps the visible piece from red to blue.
    /// </summary>
    void Pict7Move02()
    {
        frame.SetActive(false);
        red.SetActive(false);
        blue.SetActive(true);
        Invoke(nameof(Pict7Move03),0.2f);
    }
    /// <summary>
    /// Marks blue as in the slot and clears hasBlue.
    /// </summary>
    void Pict7Move03()
    {
        frame.SetActive(true);
        putBlue=true;
        mgr.hasBlue=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict7Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict7Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict7Move05),1f);
    }
    /// <summary>
    /// Ends the red-for-blue swap.
    /// </summary>
    void Pict7Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }
    
    /// <summary>
    /// Black-for-red swap, leg one.
    /// </summary>
    void Pict8Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict8Move02),1f);
    }
    /// <summary>
    /// Swaps the visible piece from black to red.
    /// </summary>
    void Pict8Move02()
    {
        frame.SetActive(false);
        black.SetActive(false);
        red.SetActive(true);
        Invoke(nameof(Pict8Move03),0.2f);
    }
    /// <summary>
    /// Marks red as in the slot and clears hasRed, leaving black as the held piece.
    /// </summary>
    void Pict8Move03()
    {
        frame.SetActive(true);
        putRed=true;
        mgr.hasRed=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict8Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict8Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict8Move05),1f);
    }
    /// <summary>
    /// Ends the black-for-red swap.
    /// </summary>
    void Pict8Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Black-for-white swap, leg one.
    /// </summary>
    void Pict9Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict9Move02),1f);
    }
    /// <summary>
    /// Swaps the visible piece from black to white.
    /// </summary>
    void Pict9Move02()
    {
        frame.SetActive(false);
        black.SetActive(false);
        white.SetActive(true);
        Invoke(nameof(Pict9Move03),0.2f);
    }
    /// <summary>
    /// Marks white as in the slot and clears hasWhite.
    /// </summary>
    void Pict9Move03()
    {
        frame.SetActive(true);
        putWhite=true;
        mgr.hasWhite=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict9Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict9Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict9Move05),1f);
    }
    /// <summary>
    /// Ends the black-for-white swap.
    /// </summary>
    void Pict9Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Black-for-blue swap, leg one.
    /// </summary>
    void Pict10Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict10Move02),1f);
    }
    /// <summary>
    /// Swaps the visible piece from black to blue.
    /// </summary>
    void Pict10Move02()
    {
        frame.SetActive(false);
        black.SetActive(false);
        blue.SetActive(true);
        Invoke(nameof(Pict10Move03),0.2f);
    }
    /// <summary>
    /// Marks blue as in the slot and clears hasBlue.
    /// </summary>
    void Pict10Move03()
    {
        frame.SetActive(true);
        putBlue=true;
        mgr.hasBlue=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict10Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict10Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict10Move05),1f);
    }
    /// <summary>
    /// Ends the black-for-blue swap.
    /// </summary>
    void Pict10Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// White-for-red swap, leg one.
    /// </summary>
    void Pict11Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict11Move02),1f);
    }
    /// <summary>
    /// Shows red and hides white. Both calls happen in the same step, so their order has no visible
    /// effect.
    /// </summary>
    void Pict11Move02()
    {
        frame.SetActive(false);
        red.SetActive(true);
        white.SetActive(false);
        Invoke(nameof(Pict11Move03),0.2f);
    }
    /// <summary>
    /// Marks red as in the slot and clears hasRed, leaving white held.
    /// </summary>
    void Pict11Move03()
    {
        frame.SetActive(true);
        putRed=true;
        mgr.hasRed=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict11Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict11Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict11Move05),1f);
    }
    /// <summary>
    /// Ends the white-for-red swap.
    /// </summary>
    void Pict11Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// White-for-black swap, leg one.
    /// </summary>
    void Pict12Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict12Move02),1f);
    }
    /// <summary>
    /// Shows black and hides white.
    /// </summary>
    void Pict12Move02()
    {
        frame.SetActive(false);
        black.SetActive(true);
        white.SetActive(false);
        Invoke(nameof(Pict12Move03),0.2f);
    }
    /// <summary>
    /// Marks black as in the slot and clears hasBlack.
    /// </summary>
    void Pict12Move03()
    {
        frame.SetActive(true);
        putBlack=true;
        mgr.hasBlack=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict12Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict12Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict12Move05),1f);
    }
    /// <summary>
    /// Ends the white-for-black swap.
    /// </summary>
    void Pict12Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// White-for-blue swap, leg one.
    /// </summary>
    void Pict13Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict13Move02),1f);
    }
    /// <summary>
    /// Shows blue and hides white.
    /// </summary>
    void Pict13Move02()
    {
        frame.SetActive(false);
        blue.SetActive(true);
        white.SetActive(false);
        Invoke(nameof(Pict13Move03),0.2f);
    }
    /// <summary>
    /// Marks blue as in the slot and clears hasBlue.
    /// </summary>
    void Pict13Move03()
    {
        frame.SetActive(true);
        putBlue=true;
        mgr.hasBlue=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict13Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict13Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict13Move05),1f);
    }
    /// <summary>
    /// Ends the white-for-blue swap.
    /// </summary>
    void Pict13Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Blue-for-red swap, leg one.
    /// </summary>
    void Pict14Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict14Move02),1f);
    }
    /// <summary>
    /// Shows red and hides blue.
    /// </summary>
    void Pict14Move02()
    {
        frame.SetActive(false);
        red.SetActive(true);
        blue.SetActive(false);
        Invoke(nameof(Pict14Move03),0.2f);
    }
    /// <summary>
    /// Marks red as in the slot and clears hasRed, leaving blue held.
    /// </summary>
    void Pict14Move03()
    {
        frame.SetActive(true);
        putRed=true;
        mgr.hasRed=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict14Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict14Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict14Move05),1f);
    }
    /// <summary>
    /// Ends the blue-for-red swap.
    /// </summary>
    void Pict14Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Blue-for-black swap, leg one.
    /// </summary>
    void Pict15Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict15Move02),1f);
    }
    /// <summary>
    /// Shows black and hides blue.
    /// </summary>
    void Pict15Move02()
    {
        frame.SetActive(false);
        black.SetActive(true);
        blue.SetActive(false);
        Invoke(nameof(Pict15Move03),0.2f);
    }
    /// <summary>
    /// Marks black as in the slot and clears hasBlack.
    /// </summary>
    void Pict15Move03()
    {
        frame.SetActive(true);
        putBlack=true;
        mgr.hasBlack=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict15Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict15Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict15Move05),1f);
    }
    /// <summary>
    /// Ends the blue-for-black swap.
    /// </summary>
    void Pict15Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }

    /// <summary>
    /// Blue-for-white swap, leg one.
    /// </summary>
    void Pict16Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -.14f, "z", -.06f));
        Invoke(nameof(Pict16Move02),1f);
    }
    /// <summary>
    /// Shows white and hides blue.
    /// </summary>
    void Pict16Move02()
    {
        frame.SetActive(false);
        white.SetActive(true);
        blue.SetActive(false);
        Invoke(nameof(Pict16Move03),0.2f);
    }
    /// <summary>
    /// Marks white as in the slot and clears hasWhite.
    /// </summary>
    void Pict16Move03()
    {
        frame.SetActive(true);
        putWhite=true;
        mgr.hasWhite=false;
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", -0.045f, "z", 0.08f));
        Invoke(nameof(Pict16Move04),1f);
    }
    /// <summary>
    /// Settles the frame at (0, 0).
    /// </summary>
    void Pict16Move04()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict16Move05),1f);
    }
    /// <summary>
    /// Ends the blue-for-white swap.
    /// </summary>
    void Pict16Move05()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }



    /// <summary>
    /// Shared by all four place cases, so it touches no piece or flag. It only brings the frame
    /// from (-0.045, 0.08) to rest at (0, 0), then waits 1 s.
    /// </summary>
    void Pict17Move01()
    {
        iTween.MoveTo(frame, iTween.Hash("isLocal", true, "x", 0f, "z", 0f));
        Invoke(nameof(Pict17Move02),1f);
    }
    /// <summary>
    /// Last step of every place case. It restores input and HUD 2 s after Pict1 started the
    /// placement.
    /// </summary>
    void Pict17Move02()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        interact.enabled = true;
        icons.SetActive(true);
    }
}
