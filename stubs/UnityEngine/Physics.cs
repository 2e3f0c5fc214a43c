// Stand-in for the Unity engine's physics: box colliders, trigger messages and raycasts.
// Boxes are axis-aligned: position plus center, size times localScale, no rotation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 Min => Middle - Half;
        internal Vector3 Max => Middle + Half;
        Vector3 Middle => transform.position + Vector3.Scale(center, transform.localScale);
        Vector3 Half
        {
            get
            {
                var s = Vector3.Scale(size, transform.localScale) / 2;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            }
        }

        internal bool Working => enabled && Alive && gameObject.activeSelf;
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public CharacterController() { size = new Vector3(1, 2, 1); }

        public void Move(Vector3 motion)
        {
            // Moves by the whole motion, passing through any collider in the way; Unity's
            // CharacterController stops and slides at colliders.
            if (enabled) transform.position += motion;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders() => SceneManagement.SceneManager.objects
            .SelectMany(go => go.components.OfType<Collider>()).Where(c => c.Working).ToList();

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
        }

        /// <summary>Sends OnTriggerEnter and OnTriggerExit to the scripts of both objects.</summary>
        internal static void Step()
        {
            var all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Any pair with a trigger gets messages here; Unity also needs a Rigidbody on
                    // one of the two objects.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Overlap(a, b)) now.Add((a, b));
                }
            foreach (var pair in overlaps.ToArray())
                if (!now.Contains(pair))
                {
                    overlaps.Remove(pair);
                    if (pair.Item1.Working && pair.Item2.Working) Message("OnTriggerExit", pair.Item1, pair.Item2);
                }
            foreach (var pair in now)
                if (overlaps.Add(pair)) Message("OnTriggerEnter", pair.Item1, pair.Item2);
        }

        static void Message(string name, Collider a, Collider b)
        {
            foreach (var c in a.gameObject.components.ToArray())
                if (c is MonoBehaviour mb && mb.Alive) Engine.Send(mb, name, b);
            foreach (var c in b.gameObject.components.ToArray())
                if (c is MonoBehaviour mb && mb.Alive) Engine.Send(mb, name, a);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(origin, direction, out hitInfo, maxDistance, ~0);

        /// <summary>The nearest box the ray enters within the distance; a box holding the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            var d = direction.normalized;
            float best = float.MaxValue;
            foreach (var c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float enter = float.MinValue, exit = float.MaxValue;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
                float[] min = { c.Min.x, c.Min.y, c.Min.z }, max = { c.Max.x, c.Max.y, c.Max.z };
                for (int k = 0; k < 3; k++)
                {
                    if (Math.Abs(dir[k]) < 1e-6f)
                    {
                        if (o[k] < min[k] || o[k] > max[k]) exit = float.MinValue;
                        continue;
                    }
                    float t1 = (min[k] - o[k]) / dir[k], t2 = (max[k] - o[k]) / dir[k];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter >= 0 && enter <= exit && enter <= maxDistance && enter < best)
                {
                    best = enter;
                    hitInfo = new RaycastHit { collider = c, distance = enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
