/*
 * Declares no members, so the component itself does nothing while it runs.
 */
using UnityEngine;

public class Enemy_NoChaise_Hide : MonoBehaviour
{
}
