/*
 * Button handlers for the ark entry screen, which route open and back presses to the ark scene.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class ArkEntryLevelUI : MonoBehaviour
	{
		public Button openButton;
		public Text gainBlueMitesText;
		public Text gainYellowMitesText;

		public void OnOpenButtonPressed()
		{
			// Outside the IsOnFTUERun case, opening goes through a confirmation popup rather than
			// opening the ark at once.
			if (!LocalPlayer.data.IsOnFTUERun())
			{
				EnterMeteorbConfirmationPopup.Spawn(null);
			}

			else
			{
				ArkScene.Instance().TryOpenArk();
			}
		}

		public void OnBackButtonPressed()
		{
			ArkScene.Instance().TryExitArk();
		}
	}
}
