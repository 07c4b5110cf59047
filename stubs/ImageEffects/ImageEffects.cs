// Replacement of two camera image effects: the drawing is the renderer's part, so they are plain
// settings on a component.
using UnityEngine;

public class NoiseEffect : MonoBehaviour
{
	public float grainIntensityMax = 0.2f;
}

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}
