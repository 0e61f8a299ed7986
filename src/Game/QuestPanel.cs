using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The quests' panel, whose button opens the list of quests. Its unlock animation calls back
	/// through an animation event when the panel opens.
	/// </summary>
	public class QuestPanel : MonoBehaviour
	{
		private static readonly int trigger_unlock = Animator.StringToHash("Unlock");

		public Animator animator;

		private Action onUnlocked;

		public void StartUnlockAnimation(Action onUnlocked)
		{
			this.onUnlocked = onUnlocked;
			animator.SetTrigger(trigger_unlock);
		}

		/// <summary>
		/// The panel's button: opens the list of quests.
		/// </summary>
		public void OnQuestPanelPressed()
		{
			QuestsPopup.Spawn(new PopupBase.Content());
		}

		/// <summary>
		/// Animation event of the unlock animation.
		/// </summary>
		public void AnimUnlocked()
		{
			if (onUnlocked != null)
			{
				Action callback = onUnlocked;
				onUnlocked = null;
				callback();
			}
		}
	}
}
