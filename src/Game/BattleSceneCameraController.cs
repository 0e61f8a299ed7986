/*
 * Holds the battle camera's Animator and exposes it through a static Instance accessor, either
 * playing the zoomed state directly or triggering a zoom-out.
 */
using UnityEngine;

namespace Game
{
	public class BattleSceneCameraController : MonoBehaviour
	{
		public Animator cameraAnimator;
		// True once the camera has fully moved into the ark's view.
		public bool isFullyInArkView;

		static BattleSceneCameraController activeInstance;

		void Awake()
		{
			activeInstance = this;

			// Falls back to an Animator on the same object when none is assigned.
			if(cameraAnimator == null)
			{
				cameraAnimator = GetComponent<Animator>();
			}
		}

		void OnDestroy()
		{
			if(activeInstance == this)
			{
				activeInstance = null;
			}
		}

		public static BattleSceneCameraController Instance()
		{
			return activeInstance;
		}

		public void SetZoomedIn()
		{
			cameraAnimator.Play("Zoomed");
		}

		public void TriggerZoomOut()
		{
			cameraAnimator.SetTrigger("Zoom");
		}

	}
}
