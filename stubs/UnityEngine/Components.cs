// Stand-in for the Unity engine's audio, animation, light, camera and renderer components.
// Nothing is heard or drawn: an AudioSource keeps a list of what it played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; }

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// In this stub isPlaying stays true until Stop is called, whatever the clip's length. In
        /// Unity it turns false by itself when a clip that does not loop ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        /// <summary>Every clip started on this source, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
            isPlaying = true;
            played.Add(clip);
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0f;
        /// <summary>
        /// A trigger here stays set until SetBool clears it. In Unity a trigger resets once a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => bools[name] = true;
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Camera : Behaviour { }
    public class SpriteRenderer : Behaviour { }
    public class SkinnedMeshRenderer : Behaviour { }
}

namespace UnityEngine.AI
{
    /// <summary>No navigation mesh: an agent walks straight toward its destination over the ground.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float acceleration = 8f;
        public float stoppingDistance;
        public Vector3 velocity { get; private set; }
        Vector3 target;
        bool hasPath;

        public Vector3 destination
        {
            get => target;
            set { target = value; hasPath = true; }
        }

        public float remainingDistance => hasPath ? Flat(target - transform.position).magnitude : 0f;

        public void ResetPath()
        {
            hasPath = false;
            velocity = Vector3.zero;
        }

        static Vector3 Flat(Vector3 v) => new Vector3(v.x, 0, v.z);

        internal void Step(float deltaTime)
        {
            velocity = Vector3.zero;
            if (!hasPath || remainingDistance <= stoppingDistance) return;
            float step = System.Math.Min(speed * deltaTime, remainingDistance - stoppingDistance);
            var move = Flat(target - transform.position).normalized * step;
            transform.position += move;
            velocity = move / deltaTime;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { }
    public class Text : Behaviour { }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
