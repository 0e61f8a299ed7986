using UnityEngine;

namespace Game
{
	/// <summary>
	/// Helpers for the engine's UI rectangles.
	/// </summary>
	public static class UnityUIUtils
	{
		private static readonly Vector3[] corners = new Vector3[4];

		public static bool AreRectWorldBoundsOverlapping(RectTransform first, RectTransform second)
		{
			return GetWorldRect(first).Overlaps(GetWorldRect(second));
		}

		/// <summary>
		/// The rectangle on screen; corners of a canvas that a camera renders go through that
		/// camera.
		/// </summary>
		public static Rect GetRectTransformScreenRect(RectTransform rectTransform, Canvas canvas)
		{
			rectTransform.GetWorldCorners(corners);
			Camera camera = canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
			Vector3 min = camera != null ? camera.WorldToScreenPoint(corners[0]) : corners[0];
			Vector3 max = camera != null ? camera.WorldToScreenPoint(corners[2]) : corners[2];
			return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
		}

		/// <summary>
		/// An instance of the effect under the parent, keeping the prefab's local layout.
		/// </summary>
		public static void SpawnEffect(GameObject effectPrefab, Transform parent)
		{
			GameObject effect = Object.Instantiate(effectPrefab);
			effect.transform.SetParent(parent, false);
		}

		private static Rect GetWorldRect(RectTransform rectTransform)
		{
			rectTransform.GetWorldCorners(corners);
			return Rect.MinMaxRect(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
		}
	}
}
