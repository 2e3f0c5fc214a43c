using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene as the game's scenes do: the player with its controls and the main camera, and
/// objects whose public fields are wired as a scene wires them. Time runs on the frame loop.
/// </summary>
public abstract class Scene
{
    protected readonly GameObject player, cam, buttons, icons;
    protected readonly PlayerControllerForMobile mob;
    protected readonly CharacterController cc;
    protected readonly Interact interact;
    protected readonly Image joyL, joyR;
    protected readonly AudioSource camAudio, docAudio;
    static int placed;

    protected Scene()
    {
        Engine.Reset("__04Scene", "__05Scene", "__00Title", "__01Scene", "__02Scene", "__03Scene", "99_GameOver");
        player = new GameObject("player") { tag = "Player" };
        cc = player.AddComponent<CharacterController>();
        mob = player.AddComponent<PlayerControllerForMobile>();
        cam = new GameObject("cam") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0, 0.2f, 0);
        interact = cam.AddComponent<Interact>();
        camAudio = cam.AddComponent<AudioSource>();
        buttons = new GameObject("buttons") { tag = "MB" };
        icons = new GameObject("icons") { tag = "Icons" };
        joyL = new GameObject("joyL") { tag = "MJL" }.AddComponent<Image>();
        joyR = new GameObject("joyR") { tag = "MJR" }.AddComponent<Image>();
        docAudio = new GameObject("documents") { tag = "DocumentMGR" }.AddComponent<AudioSource>();
    }

    /// <summary>An object of its own, away from the others, with a trigger box and an AudioSource.</summary>
    protected T Make<T>(bool trigger = true) where T : Component, new()
    {
        var go = new GameObject(typeof(T).Name);
        go.transform.position = new Vector3(++placed % 1000 * 10, 0, 100);
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        go.AddComponent<AudioSource>();
        return On<T>(go);
    }

    /// <summary>A component added to an object that is already there, wired as the scene wires it.</summary>
    protected T On<T>(GameObject go) where T : Component, new() => Fill(go.AddComponent<T>());

    /// <summary>An object on the usable layer with a solid box, for the Interact button.</summary>
    protected T Usable<T>() where T : Component, new()
    {
        var t = Make<T>(false);
        t.gameObject.layer = 8;
        return t;
    }

    /// <summary>Sets the public engine-type fields left empty: the player's controls, or new objects named after the field.</summary>
    protected T Fill<T>(T target)
    {
        foreach (var f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var v = f.GetValue(target);
            if (v != null && !(v is UnityEngine.Object o && o == null)) continue;
            var value = Wire(f.FieldType, f.Name);
            if (value != null) f.SetValue(target, value);
        }
        return target;
    }

    object Wire(Type t, string name)
    {
        string n = name.ToLower();
        if (typeof(PlayerController).IsAssignableFrom(t)) return mob;
        if (t == typeof(CharacterController)) return cc;
        if (t == typeof(Interact)) return interact;
        if (t == typeof(Image) && n.Contains("joy")) return name.Contains("L") ? joyL : joyR;
        if (t == typeof(GameObject)) return n == "buttons" ? buttons : n.StartsWith("icon") ? icons : n == "player" ? player : new GameObject(name);
        if (t == typeof(Transform)) return n == "player" ? player.transform : new GameObject(name).transform;
        if (t == typeof(AudioClip)) return new AudioClip(name, 0.5f);
        if (typeof(Component).IsAssignableFrom(t) && t.Assembly != typeof(Door).Assembly)
            return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(new GameObject(name), null);
        return null;
    }

    protected static void Frame() => Engine.Frame();
    // A hundredth of a second more, so that a call due at the time given has run.
    protected static void Run(float seconds) => Engine.Run(seconds + 0.01f);

    /// <summary>The mover (the player by default) walks into the trigger; one frame runs.</summary>
    protected void Enter(Component trigger, GameObject mover = null)
    {
        (mover ?? player).transform.position = trigger.transform.position;
        Frame();
    }

    protected void Leave(GameObject mover = null)
    {
        (mover ?? player).transform.position = new Vector3(0, 0, -500);
        Frame();
    }

    protected static GameObject Mover(string tag)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(0, 0, -900);
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>The camera faces the object from the given distance and the Interact button goes down.</summary>
    protected void Use(Component target, float distance = 1.2f)
    {
        cam.transform.position = target.transform.position - new Vector3(0, 0, distance);
        cam.transform.eulerAngles = Vector3.zero;
        Press("Interact");
    }

    protected static void Press(string key)
    {
        Input.Press(key);
        Frame();
    }

    protected void Freeze()
    {
        mob.enabled = joyL.enabled = joyR.enabled = false;
        buttons.SetActive(false);
    }

    protected bool Frozen => !mob.enabled && !joyL.enabled && !joyR.enabled && !buttons.activeSelf;
    protected bool Free => mob.enabled && joyL.enabled && joyR.enabled && buttons.activeSelf;
    protected static string ActiveScene => SceneManager.GetActiveScene().name;
    protected static bool Gone(UnityEngine.Object o) => o == null;
    protected static void Off(params GameObject[] objects) { foreach (var o in objects) o.SetActive(false); }
    protected static void Near(float expected, float actual, float within = 0.01f) => Assert.InRange(actual, expected - within, expected + within);
}
