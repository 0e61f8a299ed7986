using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// One player in a map location's friends list: name, furthest stage and place in the list.
	/// A player has started the location once their furthest stage reaches its first stage, and
	/// completed it once they are past its last stage.
	/// </summary>
	public class FriendListAvatarCell : MonoBehaviour
	{
		public Text nameText;
		public Text stageText;
		public Text orderNumberText;

		private Person person;

		public StageDefinition CurrentStageDefinition { get; private set; }
		public bool HasStartedLocation { get; private set; }
		public bool HasCompletedLocation { get; private set; }

		/// <summary>
		/// Skips used and the time of completion come with the location's scores; no score reaches
		/// this build, so they stay 0.
		/// </summary>
		public int SkipLevel { get; private set; }
		public double ShownTimeForSorting { get; private set; }

		public void SetContent(Person person, MapLocationId mapLocationId)
		{
			this.person = person;
			nameText.text = person.GetShortName();
			RefreshLocationContent(mapLocationId);
		}

		public void RefreshLocationContent(MapLocationId mapLocationId)
		{
			MapLocationStats stats = SheetDataIndex.Instance().mapLocationStatsTable.GetStats(mapLocationId);
			CurrentStageDefinition = person.GetMainMaxStageDefinition();
			int stage = CurrentStageDefinition.StageNumber;
			HasStartedLocation = stats != null && stage >= stats.startStage;
			HasCompletedLocation = stats != null && stage >= stats.startStage + stats.stageCount;
			stageText.text = stage.ToString();
		}

		public void SetOrderNumber(int orderNumber)
		{
			orderNumberText.text = orderNumber.ToString();
		}
	}
}
