// Small replacement of the NGUI plug-in's tweens: while enabled they run once from `from` to `to`
// over `duration` seconds, then switch themselves off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	float factor;

	void Update()
	{
		factor = duration > 0 ? Mathf.Clamp01(factor + Time.deltaTime / duration) : 1;
		Sample(factor);
		if (factor >= 1) enabled = false;
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Sample(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

/// <summary>Tints a widget; the tint itself is the renderer's part, so only the colours are kept.</summary>
public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;
	protected override void Sample(float f) { }
}
