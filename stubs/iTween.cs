// Stand-in for the iTween tween library: a small replacement written from the game's calls.
// A tween is a component on the object it moves; it runs on the frame loop, moving or turning
// the object evenly over "time" seconds (1 by default), and ends exactly on the target.
// Keys are read without case; an axis not given keeps its value; easing keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool rotate;
    Vector3 from, to;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false, false);
    public static void MoveBy(GameObject target, Hashtable args) => Launch(target, args, false, true);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, true, false);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, true, true);

    static float? Get(Hashtable args, string key)
    {
        foreach (DictionaryEntry e in args)
            if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return Convert.ToSingle(e.Value);
        return null;
    }

    static void Launch(GameObject target, Hashtable args, bool rotate, bool by)
    {
        // A new tween of the same kind replaces the one running on the object.
        foreach (var c in target.components.ToArray())
            if (c is iTween old && old.rotate == rotate) { target.components.Remove(old); old.destroyed = true; }
        var t = target.AddComponent<iTween>();
        t.rotate = rotate;
        t.from = rotate ? target.transform.eulerAngles : target.transform.position;
        t.duration = Get(args, "time") ?? 1f;
        float scale = rotate && by ? 360f : 1f;
        float[] axes = { t.from.x, t.from.y, t.from.z };
        string[] names = { "x", "y", "z" };
        for (int i = 0; i < 3; i++)
        {
            float? v = Get(args, names[i]);
            if (by) axes[i] += (v ?? 0f) * scale;
            else if (v.HasValue) axes[i] = rotate ? axes[i] + Mathf.DeltaAngle(axes[i], v.Value) : v.Value;
        }
        t.to = new Vector3(axes[0], axes[1], axes[2]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float k = duration <= 0 ? 1f : Mathf.Clamp(elapsed / duration, 0f, 1f);
        var now = k >= 1f ? to : from + (to - from) * k;
        if (rotate) transform.eulerAngles = now; else transform.position = now;
        if (k >= 1f) Destroy(this);
    }
}
