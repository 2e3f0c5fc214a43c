using UnityEngine;

/// <summary>
/// The drawer can be used only once the letter lock is right.
/// </summary>
public class Scene3_Drawer_DoorUnLock : MonoBehaviour
{
    public bool islocked = true;
    public BoxCollider drawerColl;

    void Update()
    {
        if (islocked)
        {
            drawerColl.enabled = false;
        }
        else
        {
            drawerColl.enabled = true;
        }
    }
}
