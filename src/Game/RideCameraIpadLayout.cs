using UnityEngine;

namespace Game
{
	/// <summary>
	/// Lays the ride's camera out for tablet screens, where it leaves room for the menus; the
	/// tutorials can force it to the full screen, or tween it there by a phase from 0 to 1.
	/// </summary>
	public class RideCameraIpadLayout : MonoBehaviour
	{
		public static bool forceFullScreenCamera;
		public static bool forceFullScreenTween;
		public static float fullScreenTweenPhase;

		public Camera rideCamera;
		public Rect tabletRect = new Rect(0f, 0.25f, 1f, 0.75f);

		public void Layout()
		{
			if (rideCamera == null)
			{
				return;
			}
			float phase = forceFullScreenCamera ? 1f : (forceFullScreenTween ? fullScreenTweenPhase : 0f);
			Rect full = new Rect(0f, 0f, 1f, 1f);
			rideCamera.rect = new Rect(Mathf.Lerp(tabletRect.x, full.x, phase), Mathf.Lerp(tabletRect.y, full.y, phase),
				Mathf.Lerp(tabletRect.width, full.width, phase), Mathf.Lerp(tabletRect.height, full.height, phase));
		}
	}
}
