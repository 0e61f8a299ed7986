/*
 * Stats row that shows a localized label and, as a whole number, the local player's named counter
 * for counterId, read each time the row is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class StatsCounterCell : MonoBehaviour
	{
		public Text attributeText;
		public string attributeLocId;
		public Text counterText;
		public string counterId;

		void OnEnable()
		{
			RefreshContent();
		}

		public virtual int GetCounter()
		{
			return LocalPlayer.data.namedCounters.Get(this.counterId);
		}

		public void RefreshContent()
		{
			attributeText.text = Localization.Get(attributeLocId);
			int counter = GetCounter();
			counterText.text = counter.ToString();
		}
	}
}
