using UnityEngine;

/// <summary>
/// The picture the player holds.
/// </summary>
public class OkikaeMGR : MonoBehaviour
{
    public bool hasRed, hasBlack, hasWhite, hasBlue;
}
