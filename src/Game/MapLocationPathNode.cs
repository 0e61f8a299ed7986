using UnityEngine;
using UnityEngine.UI;

namespace Game {
	/// <summary>
	/// The stage marker that stands under the map king on the path.
	/// </summary>
	public class MapLocationPathNode : MonoBehaviour {
		public GameObject visualRoot;
		public Text stageNumberText;

		public void SetVisible(bool isVisible) {
			visualRoot.SetActiveChecked(isVisible);
		}

		public void SetStageNumber(int stageNumber) {
			stageNumberText.text = stageNumber.ToString();
		}
	}
}
