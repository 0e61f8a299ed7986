/*
 * On press, reloads the battle scene and passes a callback that activates the main game mode.
 */
using UnityEngine;

namespace Game {
	public class BackToMainRideButton : MonoBehaviour {

		public void OnButtonPressed() {
			SceneDirector.Instance().ReloadBattleScene(null, () => LocalPlayer.data.modes.ActivateMode(GameModeId.Main, null, false));
		}
	}
}
