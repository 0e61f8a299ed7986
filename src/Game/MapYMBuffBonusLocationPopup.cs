/*
 * Popup for a map location that grants a timed yellow mite buff, built on the PopupBase spawn flow
 * and the upgrade display of BaseMapLocationPopup. InitContent fills in the name, upgrade info and
 * bonus percentage. It then shows either the collect button or a countdown, depending on whether
 * the handler can activate the buff. While the countdown is shown, Update refreshes it every frame
 * and swaps back to the button once time runs out; activating the buff swaps the other way.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
    public class MapYMBuffBonusLocationPopup : BaseMapLocationPopup
    {
        public Text locationNameText;
		public Text bonusDescriptionText;
		public Button collectButton;
        public GameObject nextActivationTime;
        public Text nextActivationTimeText;
        
		private Content content;

        private static readonly string POPUP_SCENE_NAME = "MapYMBuffLocationPopup";

        public class Content : PopupBase.Content
        {
            public MapLocation mapLocation;
            public MapYellowMiteBuffBonusLocationHandler locationHandler;
        }

        public static void Spawn(Content content)
		{
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
		}

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void OnDisable()
        {
            StopAllCoroutines();
            base.OnDisable();
        }

        private void Update()
        {
            if(nextActivationTime.activeSelf)
            {
                UpdateNextActivateTime();
            }
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;
			var stats = this.content.mapLocation.Stats;

            // With no stats, the popup keeps whatever it showed before.
            if (stats != null)
            {
                var locationName = stats.GetLocalizedName();
                locationNameText.text = locationName;
                UpdateUpgradeComponent();

                if (this.content.locationHandler.CanActivate())
                {
                    collectButton.gameObject.SetActive(true);
                    nextActivationTime.SetActive(false);
                }
                else
                {
                    collectButton.gameObject.SetActive(false);
                    nextActivationTime.SetActive(true);
                    UpdateNextActivateTime();
                }

                UpdateBonusDescriptionText();
            }
        }

        public void UpdateBonusDescriptionText()
        {
			// The level's Value is multiplied by 100, so 0.25 shows as "25%".
			bonusDescriptionText.text = content.locationHandler.GetUpgradeLevel().Value * 100 + "%";
        }

        private void UpdateNextActivateTime()
        {
            var timeLeftToCollect = content.locationHandler.GetTimeLeftToActivate();

            // Once the wait is over, the collect button returns and the countdown is hidden, which
            // also stops Update from calling here.
            if (timeLeftToCollect.TotalSeconds <= 0)
            {
                collectButton.gameObject.SetActive(true);
                nextActivationTime.SetActive(false);
            }
            else if (nextActivationTime != null)
            {
                nextActivationTimeText.text = StringUtils.FormatTimerText(timeLeftToCollect);
            }
        }

        public void OnUpgradeButton()
		{
            content.locationHandler.Upgrade();
            UpdateUpgradeComponent();
        }

        public void OnActivateBonusButton()
        {
            content.locationHandler.ActivateBuff();

            // The countdown text is filled right away instead of waiting for the next Update.
            collectButton.gameObject.SetActive(false);
            nextActivationTime.SetActive(true);
            UpdateNextActivateTime();
        }

        private void UpdateUpgradeComponent()
        {
            // Passes a plus sign and a two-digit percent format to the shared upgrade display.
            UpdateUpgradeComponent(content.locationHandler.GetUpgradeLevel(), content.locationHandler.GetNextUpgradeLevel(), "+", "00%");
			UpdateBonusDescriptionText();
		}
	}
}
