/*
 * Eases a scroll view's content y from where it is to a ScrollTarget's y, leaving x alone, in a
 * coroutine run on the scroll view itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Moves a scroll view's content to a target along a curve.
	/// </summary>
	public static class ScrollRectUtils
	{
		public static void AnimateScrollRect(ScrollRect scrollRect, ScrollTarget target, float duration, AnimationCurve curve)
		{
			if (scrollRect != null && scrollRect.content != null && target != null && scrollRect.gameObject.activeInHierarchy)
			{
				// Stopping inertia first keeps the view's own scrolling from fighting the
				// animation.
				scrollRect.StopMovement();
				scrollRect.StartCoroutine(AnimateRoutine(scrollRect.content, target.GetTargetY(), duration, curve));
			}
		}

		static IEnumerator AnimateRoutine(RectTransform content, float targetY, float duration, AnimationCurve curve)
		{
			float startY = content.anchoredPosition.y;
			for (float time = 0f; time < duration; time += Time.deltaTime)
			{
				float t = curve != null ? curve.Evaluate(time / duration) : time / duration;
				// LerpUnclamped lets a curve above 1 overshoot the target; with duration 0.5 and
				// no curve, time 0.25 gives t 0.5, halfway.
				content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.LerpUnclamped(startY, targetY, t));
				yield return null;
			}
			// The loop ends before time reaches duration, so this snaps to the exact target; a
			// duration of 0 or less jumps there at once.
			content.anchoredPosition = new Vector2(content.anchoredPosition.x, targetY);
		}
	}
}
