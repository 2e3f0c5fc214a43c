/*
 * Implements a three-wheel combination lock for the drawer. Each wheel is four bool flags, each
 * paired with one Image. The B0x Up and Down methods play audioS and step a wheel's true flag
 * forward or backward through a fixed four-state cycle. Every frame, Update shows the image of
 * each wheel's first true flag and locks or unlocks drawer. Only leftU, centerR and rightU
 * together set drawer.islocked to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tabe01 : MonoBehaviour
{

    /// <summary>
    /// Each group of four flags stands for one wheel position. If no flag in a group is true,
    /// Update leaves that wheel's images unchanged, and its Up and Down buttons only play the
    /// sound.
    /// </summary>
    public bool leftC, leftI, leftU, leftY, centerG, centerO, centerR, centerL, rightE, rightN, rightD, rightU;

    /// <summary>
    /// Images pair with flags by letter and wheel number, for example c1 with leftC, g2 with
    /// centerG and e3 with rightE. After Update, at most one image per wheel is enabled.
    /// </summary>
    public Image c1, i1, u1, y1, g2, o2, r2, l2, e3, n3, d3, u3;

    public AudioSource audioS;

    public Scene3_Drawer_DoorUnLock drawer;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // The else-if order sets priority. If several left flags are true, only the first in C, I,
        // U, Y order is displayed.
        if(leftC==true)
        {
            c1.enabled = true;
            i1.enabled = false;
            u1.enabled = false;
            y1.enabled = false;
        }

        else if(leftI==true)
        {
            i1.enabled = true;
            c1.enabled = false;
            u1.enabled = false;
            y1.enabled = false;
        }

        else if(leftU==true)
        {
            u1.enabled = true;
            c1.enabled = false;
            i1.enabled = false;
            y1.enabled = false;
        }

        else if(leftY==true)
        {
            y1.enabled = true;
            c1.enabled = false;
            i1.enabled = false;
            u1.enabled = false;
        }


        // The center wheel follows the same pattern, with priority in G, O, R, L order.
        if (centerG == true)
        {
            g2.enabled = true;
            o2.enabled = false;
            r2.enabled = false;
            l2.enabled = false;
        }

        else if (centerO == true)
        {
            o2.enabled = true;
            g2.enabled = false;
            r2.enabled = false;
            l2.enabled = false;
        }

        else if (centerR == true)
        {
            r2.enabled = true;
            g2.enabled = false;
            o2.enabled = false;
            l2.enabled = false;
        }

        else if (centerL == true)
        {
            l2.enabled = true;
            g2.enabled = false;
            o2.enabled = false;
            r2.enabled = false;
        }


        // The right wheel follows the same pattern, with priority in E, N, D, U order.
        if (rightE == true)
        {
            e3.enabled = true;
            n3.enabled = false;
            d3.enabled = false;
            u3.enabled = false;
        }

        else if (rightN == true)
        {
            n3.enabled = true;
            e3.enabled = false;
            d3.enabled = false;
            u3.enabled = false;
        }

        else if (rightD == true)
        {
            d3.enabled = true;
            e3.enabled = false;
            n3.enabled = false;
            u3.enabled = false;
        }

        else if (rightU == true)
        {
            u3.enabled = true;
            e3.enabled = false;
            n3.enabled = false;
            d3.enabled = false;
        }


        // This check runs every frame, so moving any wheel off the combination relocks the drawer
        // on the next Update. For example, B01Up from leftU moves to leftY and sets islocked back
        // to true.
        if (leftU == true && centerR == true && rightU == true)
        {
            drawer.islocked = false;
        }

        else
        {
            drawer.islocked = true;
        }
    }

    public void B01Up()
    {

        audioS.Play();
        if (leftC == true)
        {
            leftC = false;
            leftI = true;
        }

        else if(leftI==true)
        {
            leftI = false;
            leftU = true;
        }

        else if(leftU==true)
        {
            leftU = false;
            leftY = true;
        }

        else if(leftY==true)
        {
            leftY = false;
            leftC = true;
        }
    }

    public void B01Down()
    {
        audioS.Play();
        if (leftC == true)
        {
            leftC = false;
            leftY = true;
        }

        else if(leftY==true)
        {
            leftY = false;
            leftU = true;
        }

        else if(leftU==true)
        {
            leftU = false;
            leftI = true;
        }

        else if(leftI==true)
        {
            leftI = false;
            leftC = true;
        }
    }


    /// <summary>
    /// Up cycles the center wheel from G to O to R to L and back to G.
    /// </summary>
    public void B02Up()
    {
        audioS.Play();
        if (centerG == true)
        {
            centerG = false;
            centerO = true;
        }

        else if (centerO == true)
        {
            centerO = false;
            centerR = true;
        }

        else if (centerR == true)
        {
            centerR = false;
            centerL = true;
        }

        else if (centerL == true)
        {
            centerL = false;
            centerG = true;
        }
    }

    /// <summary>
    /// Down reverses the center cycle, from G to L to R to O and back to G. For example, starting
    /// from centerG, two Downs reach centerR.
    /// </summary>
    public void B02Down()
    {
        audioS.Play();
        if (centerG == true)
        {
            centerG = false;
            centerL = true;
        }

        else if(centerL == true)
        {
            centerL = false;
            centerR = true;
        }

        else if (centerR == true)
        {
            centerR = false;
            centerO = true;
        }

        else if (centerO == true)
        {
            centerO = false;
            centerG = true;
        }
    }


    /// <summary>
    /// Up cycles the right wheel from E to N to D to U and back to E.
    /// </summary>
    public void B03Up()
    {
        audioS.Play();
        if (rightE == true)
        {
            rightE = false;
            rightN = true;
        }

        else if (rightN == true)
        {
            rightN = false;
            rightD = true;
        }

        else if (rightD == true)
        {
            rightD = false;
            rightU = true;
        }

        else if (rightU == true)
        {
            rightU = false;
            rightE = true;
        }
    }

    /// <summary>
    /// Down reverses the right cycle, from E to U to D to N and back to E. Starting from rightE,
    /// one Down reaches rightU, the unlocking position for this wheel.
    /// </summary>
    public void B03Down()
    {
        audioS.Play();
        if (rightE == true)
        {
            rightE = false;
            rightU = true;
        }

        else if(rightU == true)
        {
            rightU = false;
            rightD = true;
        }

        else if(rightD == true)
        {
            rightD = false;
            rightN = true;
        }

        else if(rightN == true)
        {
            rightN = false;
            rightE = true;
        }
    }
}
