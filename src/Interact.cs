/*
 * Connects the Interact button to every usable kind of object. Update watches for the press and
 * casts the ray. Use checks the hit object against a fixed list of script types and calls one
 * method on each one present. A press that hits nothing, or a layer-8 object carrying none of the
 * listed scripts, does nothing.
 */
using UnityEngine;

/// <summary>
/// On the main camera. When the Interact button goes down, a ray from the camera forward finds the
/// usable object (layer 8) within reach and runs its action.
/// </summary>
public class Interact : MonoBehaviour
{
    /// <summary>
    /// The distance is measured from the camera along the ray, so a collider whose near face lies
    /// farther than 2 units is missed even on layer 8. In the example scene the door's face, 1.4
    /// units away, is reached.
    /// </summary>
    public float interactDistance = 2f;

    void Update()
    {
        // This is true only in the frame the button goes down, so holding the button does not
        // repeat the action.
        if (Input.GetButtonDown("Interact"))
        {
            RaycastHit hit;
            // Layer 8 holds the usable objects; a script sets layer 0 to make one unusable.
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, interactDistance, 1 << 8))
            {
                // Raycast reports the nearest layer-8 collider, so a usable object behind another
                // one is out of reach. Scripts are looked for on the collider's own GameObject,
                // not on its parents.
                Use(hit.collider.gameObject);
            }
        }
    }

    /// <summary>
    /// The checks are separate ifs with no return, so an object carrying several listed scripts
    /// gets each action, in this order. GetComponent&lt;T&gt; also matches a component derived from
    /// T, so a subclass of a listed type runs that type's action too.
    /// </summary>
    void Use(GameObject obj)
    {
        if (obj.GetComponent<Door>()) obj.GetComponent<Door>().ChangeDoorState();
        if (obj.GetComponent<Door_S4>()) obj.GetComponent<Door_S4>().ChangeDoorState();
        if (obj.GetComponent<Key02A>()) obj.GetComponent<Key02A>().UnlockDoor1();
        if (obj.GetComponent<Candle>()) obj.GetComponent<Candle>().GetCandle();
        if (obj.GetComponent<CandleFlame>()) obj.GetComponent<CandleFlame>().onFlame();
        // Each numbered CandleFlameEvent is checked on its own line. A new variant needs a line
        // here unless it derives from a listed type.
        if (obj.GetComponent<CandleFlameEvent1>()) obj.GetComponent<CandleFlameEvent1>().onFlame();
        if (obj.GetComponent<CandleFlameEvent2>()) obj.GetComponent<CandleFlameEvent2>().onFlame();
        if (obj.GetComponent<CandleFlameEvent3>()) obj.GetComponent<CandleFlameEvent3>().onFlame();
        if (obj.GetComponent<CandleFlameEvent4>()) obj.GetComponent<CandleFlameEvent4>().onFlame();
        if (obj.GetComponent<CandleFlameEvent5>()) obj.GetComponent<CandleFlameEvent5>().onFlame();
        if (obj.GetComponent<CandleFlameEvent6>()) obj.GetComponent<CandleFlameEvent6>().onFlame();
        if (obj.GetComponent<CandleFlameEvent7>()) obj.GetComponent<CandleFlameEvent7>().onFlame();
        if (obj.GetComponent<CandleFlameEvent8>()) obj.GetComponent<CandleFlameEvent8>().onFlame();
        if (obj.GetComponent<CandleFlameEvent9>()) obj.GetComponent<CandleFlameEvent9>().onFlame();
        if (obj.GetComponent<Cabinet>()) obj.GetComponent<Cabinet>().Open();
        if (obj.GetComponent<Calender>()) obj.GetComponent<Calender>().lookOBJ();
        if (obj.GetComponent<ChastKeyOpen>()) obj.GetComponent<ChastKeyOpen>().Open();
        if (obj.GetComponent<CrankTable>()) obj.GetComponent<CrankTable>().UseCrank();
        if (obj.GetComponent<DeskDoor00>()) obj.GetComponent<DeskDoor00>().DoorOpen();
        if (obj.GetComponent<Drawer>()) obj.GetComponent<Drawer>().DrawerOpen();
        if (obj.GetComponent<Drower_S3_00>()) obj.GetComponent<Drower_S3_00>().DrawerOpen();
        if (obj.GetComponent<DrawOut_Knife>()) obj.GetComponent<DrawOut_Knife>().DrawOut();
        if (obj.GetComponent<DriverLicense>()) obj.GetComponent<DriverLicense>().ShowLicenseImage();
        if (obj.GetComponent<DumpSter_Door>()) obj.GetComponent<DumpSter_Door>().Open_Hide();
        if (obj.GetComponent<GetTheSecondHand>()) obj.GetComponent<GetTheSecondHand>().SecondHand();
        if (obj.GetComponent<SCHand_Get>()) obj.GetComponent<SCHand_Get>().GetItem();
        if (obj.GetComponent<NoteForMobile>()) obj.GetComponent<NoteForMobile>().ShowNoteImage();
        if (obj.GetComponent<Note_EV_Scene01>()) obj.GetComponent<Note_EV_Scene01>().ShowNoteImage_01();
        if (obj.GetComponent<Note_EV2_Scene01>()) obj.GetComponent<Note_EV2_Scene01>().ShowNoteImage_02();
        if (obj.GetComponent<RadioSwitch>()) obj.GetComponent<RadioSwitch>().PlayingRadio();
        if (obj.GetComponent<Shovel>()) obj.GetComponent<Shovel>().GetShovel();
        if (obj.GetComponent<Wrench>()) obj.GetComponent<Wrench>().GetWrench();
        if (obj.GetComponent<VentCrash>()) obj.GetComponent<VentCrash>().OpenTheVent();
        if (obj.GetComponent<Spoon>()) obj.GetComponent<Spoon>().LookingItem();
        if (obj.GetComponent<StartTheClock>()) obj.GetComponent<StartTheClock>().OnTheClockCam();
        if (obj.GetComponent<StartTheClock1>()) obj.GetComponent<StartTheClock1>().OnTheClockCam();
        if (obj.GetComponent<TabeCanvasEnable>()) obj.GetComponent<TabeCanvasEnable>().EnabeldCanvas();
        if (obj.GetComponent<TouchedPainting>()) obj.GetComponent<TouchedPainting>().Touche();
        if (obj.GetComponent<ValveGetting>()) obj.GetComponent<ValveGetting>().valveget();
        if (obj.GetComponent<ValveHandle>()) obj.GetComponent<ValveHandle>().Valve();
        if (obj.GetComponent<ValveHandle1>()) obj.GetComponent<ValveHandle1>().Valve();
        if (obj.GetComponent<testokikae>()) obj.GetComponent<testokikae>().Pict1();
        if (obj.GetComponent<testokikae01>()) obj.GetComponent<testokikae01>().Pict1();
        if (obj.GetComponent<S4Pict_Sheep>()) obj.GetComponent<S4Pict_Sheep>().Sheep();
        if (obj.GetComponent<S4Pict_Crow>()) obj.GetComponent<S4Pict_Crow>().Crow();
        // A new usable script works only once it has a line in this list and its object has a
        // collider on layer 8.
        if (obj.GetComponent<ScareTrigger02A2>()) obj.GetComponent<ScareTrigger02A2>().BloodDecal();
    }
}
