/*
 * Two modes with fixed values; Dynamic is 0, so it is the default.
 */
using UnityEngine;

public enum LightShaftsShadowmapMode {
	Dynamic = 0,
	Static = 1
}
