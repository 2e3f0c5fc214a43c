using UnityEngine;

/// <summary>
/// The second hand: while enabled it turns 6 degrees a second.
/// </summary>
public class Clock : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(0, 0, 6f * Time.deltaTime);
    }
}
