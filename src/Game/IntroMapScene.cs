/*
 * Loads the battle scene, without a callback, when AnimIntroDone is called.
 */
using UnityEngine;

namespace Game {
	public class IntroMapScene : MonoBehaviour {

		public void AnimIntroDone() {
			SceneDirector.Instance().LoadBattleScene(null);
		}
	}
}
