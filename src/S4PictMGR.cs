/*
 * Keeps shared held flags for the sheep and crow pictures, and on request activates a picture
 * object and starts that picture's routine.
 */
using UnityEngine;

public class S4PictMGR : MonoBehaviour
{
    /// <summary>
    /// Each flag is true while its picture is taken down; S4Pict_Sheep and S4Pict_Crow set and
    /// clear Sheep and Crow.
    /// </summary>
    public bool Sheep;
    public bool Crow;
    public bool Snake;
    public bool Gort;
    public GameObject sheepPictObj;
    public GameObject crowPictObj;
    public S4Pict_Sheep sheepCode;
    public S4Pict_Crow crowCode;
    void Start()
    {
        
    }

    public void SheepPict()
    {
        sheepPictObj.SetActive(true);
        sheepCode.Sheep();
    }
    public void CrowPict()
    {
        crowPictObj.SetActive(true);
        crowCode.Crow();
    }
}
