using UnityEngine;

namespace Game
{
	/// <summary>
	/// The scenery of the ride that a stage plays on, with its camera, lighting and the tint of
	/// the battle's foreground.
	/// </summary>
	public class RideLevelPiece : MonoBehaviour
	{
		public static System.Action<RideLevelPiece> onLoaded;
		public static System.Action<RideLevelPiece, bool> onSetVisible;

		public RenderSettingsData renderSettings = new RenderSettingsData();
		public Color fgTintColor = Color.white;
		public Camera rideCamera;
		public Animator rideAnimator;

		public void NotifyLoaded()
		{
			if (onLoaded != null)
			{
				onLoaded(this);
			}
		}

		public void SetVisible(bool isVisible)
		{
			gameObject.SetActive(isVisible);
			if (onSetVisible != null)
			{
				onSetVisible(this, isVisible);
			}
		}
	}
}
