using UnityEngine;
using UnityEngine.UI;

namespace Game {
	/// <summary>
	/// Shows a stage number as plain text in its text element.
	/// </summary>
	public class MapStageNumberNode : MonoBehaviour {
		public Text numberText;

		public void SetStageNumber(int stageNumber) {
			numberText.text = stageNumber.ToString();
		}
	}
}
