/*
 * Keeps one ride piece under this object and rebuilds it from new game objects only when
 * LoadPieceForStage gets a different stage number. Callers reach its camera, camera effects,
 * visibility and animation speed through it. Visibility set here is remembered, so a piece made
 * later starts in the same state.
 */
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Puts the ride piece of the stage in place: one piece at a time, loaded when the stage
	/// changes. The piece is made here (the engine's piece prefabs are not part of the build).
	/// </summary>
	public class RideLevelPieceLoader : MonoBehaviour
	{
		public static System.Action<RidePieceInfo> onPieceSwitched;

		RideLevelPiece currentPiece;
		int currentStageNumber;
		bool isVisible = true;

		public void LoadPieceForStage(StageDefinition stageDefinition)
		{
			// The null check makes the first call load even for stage number 0, the field's
			// starting value; a repeat call for the same stage keeps the piece as it is.
			if (currentPiece != null && currentStageNumber == stageDefinition.StageNumber)
			{
				return;
			}
			if (currentPiece != null)
			{
				// Destroy takes effect at the end of the frame, so the old piece and its child
				// camera linger beside the new one until then.
				Destroy(currentPiece.gameObject);
			}

			currentStageNumber = stageDefinition.StageNumber;
			GameObject pieceObject = new GameObject("RidePiece " + currentStageNumber);
			pieceObject.transform.SetParent(transform, false);
			currentPiece = pieceObject.AddComponent<RideLevelPiece>();
			currentPiece.rideAnimator = pieceObject.AddComponent<Animator>();
			GameObject cameraObject = new GameObject("RideCamera");
			cameraObject.transform.SetParent(pieceObject.transform, false);
			currentPiece.rideCamera = cameraObject.AddComponent<Camera>();
			cameraObject.AddComponent<RideCamera>().effectAnimator = cameraObject.AddComponent<Animator>();

			// Listeners of onLoaded run before the stored visibility is applied, and
			// onPieceSwitched runs last, with the piece fully set up.
			currentPiece.NotifyLoaded();
			currentPiece.SetVisible(isVisible);
			if (onPieceSwitched != null)
			{
				onPieceSwitched(new RidePieceInfo() { piece = currentPiece, stageDefinition = stageDefinition });
			}
		}

		public Camera GetCurrentRideCamera()
		{
			return currentPiece != null ? currentPiece.rideCamera : null;
		}

		public RideCamera GetCurrentRideCameraEffects()
		{
			return currentPiece != null ? currentPiece.rideCamera.GetComponent<RideCamera>() : null;
		}

		public void SetVisible(bool isVisible)
		{
			this.isVisible = isVisible;
			if (currentPiece != null)
			{
				currentPiece.SetVisible(isVisible);
			}
		}

		public void SetAnimationPaused(bool isPaused)
		{
			if (currentPiece != null)
			{
				// A speed of 0 freezes the ride animator where it stands; 1 plays it at its normal
				// rate.
				currentPiece.rideAnimator.speed = isPaused ? 0f : 1f;
			}
		}
	}
}
