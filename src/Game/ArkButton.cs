/*
 * Shows a badge with the number of unlockable Ark powers on the Ark button, but only once the Ark
 * powers feature is unlocked. While enabled it listens for hero purchases, journey resets, power
 * upgrades, feature unlocks and item additions. On each of these it ignores the event arguments
 * and recomputes the badge from the local player's data.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// The Ark button can notify the user that there's some Ark associated notification (i.e. new power unlockable)
	public class ArkButton : MonoBehaviour
	{
		public BattleScene battleScene;
		public GameObject notificationItem;
		public Text notificationNumberText;
	
		/// <summary>
		/// Refresh runs right after subscribing so the badge is correct as soon as the button
		/// becomes active, even if events fired while it was disabled.
		/// </summary>
		void OnEnable()
		{
			Heroes.onHeroBought += OnHeroBought;
			SaveData.onJourneyReset += OnJourneyReset;
			ArkPowers.onPowerUpgraded += OnArkPowerUpgraded;
			Features.onFeatureUnlocked += OnFeatureUnlocked;
			Items.onItemAdded += OnItemAdded;

			Refresh();
		}

		void OnDisable()
		{
			Heroes.onHeroBought -= OnHeroBought;
			SaveData.onJourneyReset -= OnJourneyReset;
			ArkPowers.onPowerUpgraded -= OnArkPowerUpgraded;
			Features.onFeatureUnlocked -= OnFeatureUnlocked;
			Items.onItemAdded -= OnItemAdded;
		}

		private void OnHeroBought(Heroes.HeroBuyEventArgs eventArgs)
		{
			RefreshNotification();
		}

		private void OnJourneyReset()
		{
			RefreshNotification();
		}

		private void OnArkPowerUpgraded(ArkPower arkPower)
		{
			RefreshNotification();
		}

		private void OnFeatureUnlocked(FeatureId id)
		{
			RefreshNotification();
		}

		private void OnItemAdded(InventoryItem item, double amout, bool isFirstOfType)
		{
			RefreshNotification();
		}

		public void Refresh()
		{
			RefreshNotification();
		}

		/// <summary>
		/// The count text is written even while the badge is hidden. For example, 2 unlockable
		/// powers with the feature still locked leave the badge inactive.
		/// </summary>
		private void RefreshNotification()
		{
			int powerUnlockableCount = LocalPlayer.data.arkPowers.GetUnlockablePowerCount();
			bool arkIsUnlocked = LocalPlayer.data.features.IsFeatureUnlocked(FeatureId.ArkPowers);
			notificationItem.SetActive(arkIsUnlocked && powerUnlockableCount > 0);
			notificationNumberText.text = powerUnlockableCount.ToString();
		}

		public void OnArkButtonPressed()
		{
		}
	}
}
