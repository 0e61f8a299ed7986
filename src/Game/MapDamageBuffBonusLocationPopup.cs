/*
 * Popup for a map location whose handler grants a damage buff. It shows the location name, the
 * buff percentage and upgrade info, plus either a collect button or a countdown to the next
 * activation. While the countdown object is active, Update polls the handler each frame and swaps
 * back to the button once the time left reaches zero. Activating or upgrading goes through the
 * handler and then redraws the affected texts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class MapDamageBuffBonusLocationPopup : BaseMapLocationPopup
    {
        public Text locationNameText;
        
        public Text bonusDescriptionText;
        public Button collectButton;
        public GameObject nextActivationTime;
        public Text nextActivationTimeText;

        private Content content;
        private static readonly string POPUP_SCENE_NAME = "MapDamageBuffLocationPopup";

        public new class Content : PopupBase.Content
        {
            public MapLocation mapLocation;
            public MapDamageBuffBonusLocationHandler locationHandler;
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
            this.StopAllCoroutines();
            base.OnDisable();
        }

        public void UpdateBonusDescriptionText()
        {
            // Shows the upgrade level's Value as a percentage; a Value of 2 appears as 200%.
            bonusDescriptionText.text = (((this.content.locationHandler.GetUpgradeLevel().Value) * 100) +"%");
        }

        private void Update()
        {
            // Polling is tied to the countdown object's active state, so it stops once the button
            // is shown again.
            if (nextActivationTime.activeSelf)
            {
                this.UpdateNextActivateTime();
            }
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;

            MapLocationStats locationStats = this.content.mapLocation.Stats;
            if(locationStats != null)
            {
                string localizedName = locationStats.GetLocalizedName();
                locationNameText.text = localizedName;

                UpdateUpgradeComponent();

                // Exactly one of the collect button and the countdown is shown, chosen by whether
                // the handler can activate now.
                if(this.content.locationHandler.CanActivate())
                {
                    this.collectButton.gameObject.SetActive(true);
                    nextActivationTime.SetActive(false);
                }
                else
                {
                    this.collectButton.gameObject.SetActive(false);
                    nextActivationTime.SetActive(true);
                }
                UpdateBonusDescriptionText();

            }
        }


        private void UpdateNextActivateTime()
        {
            TimeSpan timeLeft = this.content.locationHandler.GetTimeLeftToActivate();
            // Zero or less remaining time switches back to the collect button and hides the
            // countdown, which also ends polling in Update.
            if (timeLeft.TotalSeconds <= 0)
            {
                this.collectButton.gameObject.SetActive(true);
                this.nextActivationTime.SetActive(false);
            }
            else if (this.nextActivationTime != null)
            {
                nextActivationTimeText.text = StringUtils.FormatTimerText(timeLeft);
            }
        }

        public void OnUpgradeButton()
        {
            this.content.locationHandler.Upgrade();
            UpdateUpgradeComponent();
        }

        public void OnActivateBonusButton()
        {
            this.content.locationHandler.ActivateBuff();
            this.collectButton.gameObject.SetActive(false);
            this.nextActivationTime.SetActive(true);
            // Updating here fills the countdown text in the same call instead of waiting for the
            // next Update.
            UpdateNextActivateTime();
        }

        private void UpdateUpgradeComponent()
        {
            // Also refreshes the percentage, so an upgrade shows its new value at once.
            this.UpdateUpgradeComponent(this.content.locationHandler.GetUpgradeLevel(),
                this.content.locationHandler.GetNextUpgradeLevel(),"+", "00%");
            UpdateBonusDescriptionText();
        }
    }
}
