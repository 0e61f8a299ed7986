/*
 * A tab button for one power color. It shows a notification badge while
 * GetUnlockablePowerCount(true, powerColor) is above zero, and a choice indicator that
 * ArkPowersPanel sets. The badge is recalculated on enable, on journey reset and on every power
 * upgrade.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class ArkPowersColorTabButton : MonoBehaviour
	{
		public Button button;
        public GameObject choiceIndicator;
        public GameObject notificationItem;

        public PowerColor powerColor;

        /// <summary>
        /// Subscribing in Awake and unsubscribing in OnDestroy keeps the badge updated even while
        /// the tab is disabled.
        /// </summary>
        void Awake() {
            GameMode.onJourneyResetDone += OnJourneyResetDone;
            ArkPowers.onPowerUpgraded += OnArkPowerUpgraded;
            RefreshNotification();
        }

        void OnDestroy() {
            GameMode.onJourneyResetDone -= OnJourneyResetDone;
            ArkPowers.onPowerUpgraded -= OnArkPowerUpgraded;
        }

        void OnEnable() {
            RefreshNotification();
        }

        void OnJourneyResetDone(GameMode gameMode)
        {
            RefreshNotification();
        }

        void OnArkPowerUpgraded(ArkPower arkPower) {
            RefreshNotification();
        }

        private void RefreshNotification() {
            int upgradableCount = LocalPlayer.data.arkPowers.GetUnlockablePowerCount(true, powerColor);

            this.notificationItem.SetActiveChecked(upgradableCount > 0);
        }

        public void SetSelected(bool isSelected) {
            this.choiceIndicator.SetActiveChecked(isSelected);
        }
    }
}
