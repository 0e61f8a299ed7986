// Stand-in for the UI plug-in's tweeners: a value moved from 'from' to 'to' over 'duration' as the
// frames run, calling back when it finishes.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction;
	Action onFinished;

	public float tweenFactor { get { return factor; } set { factor = Mathf.Clamp01(value); Apply(factor); } }

	public void SetOnFinished(Action callback) { onFinished = callback; }
	public void ResetToBeginning() { tweenFactor = 0f; }
	public void PlayForward() { Play(true); }
	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		enabled = true;
	}

	/// <summary>
	/// Moves linearly and once; NGUI's UITweener also offers a start delay, an animation curve and
	/// loop and ping-pong styles.
	/// </summary>
	protected virtual void Update()
	{
		if (direction == 0) { return; }
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		tweenFactor = factor + direction * step;
		if ((direction > 0 && factor >= 1f) || (direction < 0 && factor <= 0f))
		{
			direction = 0;
			onFinished?.Invoke();
		}
	}

	protected abstract void Apply(float t);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	protected override void Apply(float t) { transform.localPosition = Vector3.Lerp(from, to, t); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	protected override void Apply(float t) { transform.localScale = Vector3.Lerp(from, to, t); }
}
