/*
 * Drives an Animator from the number keys. Pressing 1, 2 or 3 sets the matching bool parameter
 * true and clears the other two, so after any handled keypress only one of the three is true.
 */
using UnityEngine;

public class AnimTester : MonoBehaviour
{

    public Animator anim;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // The else-if chain handles one key per frame, so if 1 and 2 are pressed in the same frame
        // only "01" is set.
        if (Input.GetKeyDown("1"))
        {
            anim.SetBool("01", true);
            anim.SetBool("02", false);
            anim.SetBool("03", false);
        }

        else if (Input.GetKeyDown("2"))
        {
            anim.SetBool("02", true);
            anim.SetBool("01", false);
            anim.SetBool("03", false);
        }

        else if (Input.GetKeyDown("3"))
        {
            anim.SetBool("03", true);
            anim.SetBool("01", false);
            anim.SetBool("02", false);
        }
    }
}
