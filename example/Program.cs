// The start: plays the engine's part. It builds one small scene from the game's classes, sets
// their public fields as the scene would, and runs the stand-in's frame loop while the player
// opens a locked door with its key and walks on past a ringing phone.
using System;
using System.Collections.Generic;
using UnityEngine;

Engine.Reset("__01Scene", "__02Scene");

var player = new GameObject("Player") { tag = "Player" };
player.transform.position = new Vector3(0, 1, 0);
// PlayerControllerForMobile moves the player through this CharacterController, which
// PlayerController looks up in Start.
player.AddComponent<CharacterController>();
player.AddComponent<PlayerControllerForMobile>();

var cam = new GameObject("Main Camera") { tag = "MainCamera" };
cam.transform.position = new Vector3(0, 1.6f, 0);
// Interact casts its ray from here, at height 1.6. At that height the ray meets the door box,
// which spans heights 0 to 2, and the key box, which is centred at 1.6.
cam.AddComponent<Interact>();
cam.AddComponent<AudioSource>();

var doorObj = new GameObject("Door") { layer = 8 };
doorObj.transform.position = new Vector3(0, 1, 1.5f);
// The box's near face is at z 1.4, within Interact's 2 units of the camera facing +z. Layer 8 is
// the only layer its ray accepts.
doorObj.AddComponent<BoxCollider>().size = new Vector3(1, 2, 0.2f);
var doorAudio = doorObj.AddComponent<AudioSource>();
var door = doorObj.AddComponent<Door>();
// While the door is locked and hasKey is false, a press only plays the locked sound.
door.isLocked = true;
door.openingSound = new AudioClip("door opening", 1f);
door.lockedDoorSound = new AudioClip("door locked", 0.5f);
door.unLockSound = new AudioClip("door unlocking", 0.5f);

var enemyDoor = new GameObject("Enemy's door").AddComponent<Door>();
var man = new GameObject("Man");
man.SetActive(false);
var moveStart = new GameObject("Man's start trigger");
moveStart.SetActive(false);

var keyObj = new GameObject("Key") { layer = 8 };
keyObj.transform.position = new Vector3(1.2f, 1.6f, 0);
keyObj.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
var keyAudio = keyObj.AddComponent<AudioSource>();
var key = keyObj.AddComponent<Key02A>();
key.myDoor = door;
key.forEnemyDoor = enemyDoor;
key.pickupSound = new AudioClip("key pickup", 0.6f);
key.man = man;
key.moveStartcol = moveStart;

var phoneAudio = new GameObject("House phone").AddComponent<AudioSource>();
phoneAudio.clip = new AudioClip("phone ringing", 4f);

var stopObj = new GameObject("Ring stop trigger");
stopObj.transform.position = new Vector3(0, 1, 7);
stopObj.AddComponent<BoxCollider>().isTrigger = true;
stopObj.AddComponent<PhonRingStop>().audioSource = phoneAudio;
stopObj.SetActive(false);

var ringObj = new GameObject("Ringing phone trigger");
ringObj.transform.position = new Vector3(0, 1, 4);
var ringBox = ringObj.AddComponent<BoxCollider>();
ringBox.isTrigger = true;
ringBox.size = new Vector3(2, 2, 1);
var ringing = ringObj.AddComponent<RingingPhone>();
ringing.audioSouce = phoneAudio;
ringing.stopColl = stopObj;

// heard keeps, for each source, how many entries of its played list have already been printed, so
// each frame prints only new sounds.
var sources = new Dictionary<AudioSource, string> { { doorAudio, "door" }, { keyAudio, "key" }, { phoneAudio, "phone" } };
var heard = new Dictionary<AudioSource, int>();
bool phoneRinging = false;

void Frames(float seconds)
{
    // The loop steps by 1/60 s, so half a second is about 30 frames.
    for (float t = 0; t < seconds; t += 1f / 60f)
    {
        Engine.Frame();
        foreach (var s in sources)
        {
            heard.TryGetValue(s.Key, out int n);
            for (; n < s.Key.played.Count; n++) Console.WriteLine($"{Time.time,5:0.00}s  sound: {s.Key.played[n].name}");
            heard[s.Key] = n;
        }
        // The phone is compared with its state in the previous frame, so the message prints once,
        // when isPlaying turns false.
        if (phoneRinging && !phoneAudio.isPlaying) Console.WriteLine($"{Time.time,5:0.00}s  the phone stops ringing");
        phoneRinging = phoneAudio.isPlaying;
    }
}

void Use(string what)
{
    Console.WriteLine($"{Time.time,5:0.00}s  the player presses Interact at the {what}");
    // The press lasts one frame, because Engine.Frame clears it at its end, so Interact acts once
    // per Use.
    Input.Press("Interact");
    Frames(0.5f);
}

void DoorState() => Console.WriteLine($"        door: {(door.isLocked ? "locked" : "unlocked")}, {(door.open ? "open" : "closed")}, turned {door.transform.eulerAngles.y:0} degrees");

Frames(0.1f);
Use("locked door");
DoorState();

// Turned 90 degrees, the camera faces +x, where the key box's near face lies 1.05 units away.
cam.transform.eulerAngles = new Vector3(0, 90, 0);
Use("key");
Frames(0.5f);
Console.WriteLine($"        key taken: {keyObj == null}, man active: {man.activeSelf}");

cam.transform.eulerAngles = new Vector3(0, 0, 0);
// If hasKey is now set, this press only unlocks the door, because the locked branch clears
// isLocked without opening. The next press opens it.
Use("door");
DoorState();
Use("door");
// With smooth 2, each frame's Slerp covers a thirtieth of the remaining angle. About 150 frames
// after the second press, the door is within a degree of 90.
Frames(2f);
DoorState();

Console.WriteLine($"{Time.time,5:0.00}s  the player walks on");
// Unlike Press, an axis stays set across frames until it is set again.
Input.SetAxis("Vertical", 1f);
Frames(4.5f);
Input.SetAxis("Vertical", 0f);
Frames(0.2f);
Console.WriteLine($"{Time.time,5:0.00}s  the player stands at {player.transform.position}");
