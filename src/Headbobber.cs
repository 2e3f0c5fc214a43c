using UnityEngine;

public class Headbobber : MonoBehaviour
{
    public float bobbingSpeed = 10f;
    public float bobbingAmount = 0.05f;

    float timer;
    float offset;

    /// <summary>
    /// Bobs the height while the player walks and settles back when the player stops.
    /// </summary>
    void Update()
    {
        float newOffset = 0f;
        if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
        {
            timer += bobbingSpeed * Time.deltaTime;
            newOffset = Mathf.Sin(timer) * bobbingAmount;
        }
        else
        {
            timer = 0f;
        }

        // Only the change of the bob is added, so whatever else moves this object keeps its move.
        Vector3 pos = transform.localPosition;
        pos.y += newOffset - offset;
        transform.localPosition = pos;
        offset = newOffset;
    }
}
