using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The list of quests, opened from the quest panel: each active quest with its progress, and
	/// a collect button for each. A collected quest stays in the list until the popup opens again.
	/// </summary>
	public class QuestsPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "QuestsPopup";

		public Text questsText;

		private Quest[] shownQuests = new Quest[0];

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content contentToSpawn)
		{
			shownQuests = LocalPlayer.data.quests.activeQuests.FindAll(quest => quest != null).ToArray();
			ShowQuests();
		}

		/// <summary>
		/// The collect button of the quest in that place of the list.
		/// </summary>
		public void OnCollectButtonPressed(int index)
		{
			Quest quest = shownQuests[index];
			GachaPrize prize = quest.Collect();
			if (prize == null)
			{
				Debug.Log("Quest " + quest.questId + " not collected: " + (quest.isCollected ? "already collected" : quest.GetProgressString()));
				return;
			}
			Debug.Log("Quest " + quest.questId + " collected: " + prize.stats.id + ", " + prize.ItemAmount + "; gems " + LocalPlayer.data.funds.gems.Get());
			ShowQuests();
		}

		void ShowQuests()
		{
			var lines = new List<string>();
			foreach (Quest quest in shownQuests)
			{
				lines.Add(quest.questId + " " + quest.GetProgressString() + (quest.isCollected ? " collected" : quest.IsCollectable ? " collectable" : ""));
			}
			questsText.text = string.Join("\n", lines);
			Debug.Log("Quests: " + string.Join(", ", lines));
		}
	}
}
