using UnityEngine;

/// <summary>
/// Starts the scene-2 chase; DumpSter_Door and Trigger_hide_EnemyPat send the enemy back to patrol.
/// </summary>
public class EnemyManager_Scene2 : MonoBehaviour
{
    public Patrol_ver1 pat;
    public GoToPlayer go;
    public GameObject rayCasts;

    public void Chasing()
    {
        pat.enabled = false;
        go.enabled = true;
        rayCasts.SetActive(false);
    }
}
