/*
 * When the player enters this trigger, box and box1 are tweened to an intermediate pose. After 0.8
 * seconds, NextMove plays a wood-hit sound and tweens both boxes down to y 0 with x rotation 0 and
 * z rotation 90.
 */
using UnityEngine;

public class BoxMove : MonoBehaviour
{
    public GameObject box;
    public GameObject box1;
    public AudioSource audioSource;
    public AudioClip woodhit;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            iTween.MoveTo(box, iTween.Hash("x", -44.75, "y", 2.1, "z", -5.27, "Time", 0.6));
            iTween.RotateTo(box, iTween.Hash("x", 14.544, "y", 17.363, "z", 94.491, "Time", 1));

            iTween.MoveTo(box1, iTween.Hash("x", -44.61, "y", 1.41, "z", -6.56, "Time", 0.6));
            iTween.RotateTo(box1, iTween.Hash("x", 9.9559, "y", 58.416, "z", 105.72, "Time", 1));

            // NextMove is invoked by its name as a string, so renaming that method breaks this
            // call without a compile error.
            Invoke("NextMove", 0.8f);
        }
    }

    void NextMove()
    {
        audioSource.PlayOneShot(woodhit);

        iTween.MoveTo(box, iTween.Hash("x", -44.67, "y", 0, "z", -6.37, "Time", 0.6));
        iTween.RotateTo(box, iTween.Hash("x", 0, "y", 16.791, "z", 90, "Time", 0.6));

        iTween.MoveTo(box1, iTween.Hash("x", -44.4, "y", 0, "z", -9.35, "Time", 0.6));
        iTween.RotateTo(box1, iTween.Hash("x", 0, "y", 58.416, "z", 90, "Time", 0.6));

        // The tweens run on box and box1, so they keep going after this trigger object is
        // destroyed.
        Destroy(gameObject);
    }
}
