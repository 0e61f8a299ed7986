/*
 * Fades a UI group in or out. SetVisible changes the target and the input state at once, and
 * Update moves alpha toward 1 or 0 each frame. SetVisibleImmediate also sets alpha straight away.
 */
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Shows and hides a UI group by fading its canvas group's alpha; a hidden group takes no
	/// input.
	/// </summary>
	public class CanvasGroupToggler : MonoBehaviour
	{
		public CanvasGroup canvasGroup;
		public float fadeInDuration = 0.25f;
		public float fadeOutDuration = 0.25f;

		bool isVisible = true;

		public bool IsVisible { get { return isVisible; } }

		void Awake()
		{
			// Uses the assigned group, else the object's own, and adds one when there is none, so
			// later calls always have a group.
			if (canvasGroup == null)
			{
				canvasGroup = GetComponent<CanvasGroup>();
				if (canvasGroup == null)
				{
					canvasGroup = gameObject.AddComponent<CanvasGroup>();
				}
			}
		}

		public void SetVisible(bool isVisible)
		{
			this.isVisible = isVisible;
			SetInteractable(isVisible);
		}

		public void SetVisibleImmediate(bool isVisible = true)
		{
			SetVisible(isVisible);
			canvasGroup.alpha = isVisible ? 1f : 0f;
		}

		void SetInteractable(bool isInteractable)
		{
			canvasGroup.interactable = isInteractable;
			canvasGroup.blocksRaycasts = isInteractable;
		}

		void Update()
		{
			float target = isVisible ? 1f : 0f;
			float duration = isVisible ? fadeInDuration : fadeOutDuration;
			// The step is a share of full alpha: a 0.25 s fade and a 0.05 s frame move alpha by
			// 0.2. A duration of zero or less jumps straight to the target.
			float step = (duration > 0f) ? Time.deltaTime / duration : 1f;
			canvasGroup.alpha = Mathf.MoveTowards(canvasGroup.alpha, target, step);
		}
	}
}
