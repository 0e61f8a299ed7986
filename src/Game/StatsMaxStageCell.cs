/*
 * Stats row that shows a localized label and the highest stage number in the player's progress,
 * set on enable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class StatsMaxStageCell : MonoBehaviour
	{
		public Text attributeText;
		public string attributeLocId;
		public Text counterText;

		void OnEnable()
		{
			RefreshContent();
		}

		public void RefreshContent()
		{
			attributeText.text = Localization.Get(attributeLocId);
			counterText.text = LocalPlayer.data.progress.maxStageNumber.ToString();
		}
	}
}
