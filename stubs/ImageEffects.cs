// Stand-in for Unity's Standard Assets image effects: camera effects are a renderer's part and
// are not rebuilt. Each is a plain component that can be turned on and off.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour { }
    public class Vortex : MonoBehaviour { }
    public class NoiseAndScratches : MonoBehaviour { }
    public class Blur : MonoBehaviour { }
}
