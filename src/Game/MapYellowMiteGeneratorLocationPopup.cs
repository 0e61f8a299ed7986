/*
 * Popup for a map location that generates yellow mites over time, built on the PopupBase spawn
 * flow and the upgrade display of BaseMapLocationPopup. InitContent fills in the name,
 * description, collectable amount and upgrade info, then queues the first-time-user actions for
 * opening. Only one of the collect button and the countdown is shown at a time, chosen by whether
 * the generator holds anything. While the countdown shows, Update polls the generator every frame
 * and refreshes the amount once the timer reaches zero. Upgrading is handed to the location
 * handler, and the view is refreshed in OnUpgraded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
    public class MapYellowMiteGeneratorLocationPopup : BaseMapLocationPopup
    {
        public Text locationNameText;
        public Text headerText;
        public Text descriptionText;
        public Text totalCollectCountText;
        public Button collectButton;
        public GameObject nextCollectionTime;
        public Text nextCollectionTimeText;
        public ItemExplosion collectionExplosionEffect;
        public GameFTUEAction[] ftueLocationOpenActions;
        public GameFTUEAction[] ftueLocationCollectActions;
        
        protected Content content;

        private static readonly string POPUP_SCENE_NAME = "MapYellowMiteGeneratorLocationPopup";

        public class Content : PopupBase.Content
        {
            public MapLocation mapLocation;
            public MapYellowMiteGeneratorLocationHandler locationHandler;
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
            if (nextCollectionTime.activeSelf)
            {
                UpdateNextCollectTime();
            }
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;
            var stats = this.content.mapLocation.Stats;

            if (stats != null)
            {
                var locationName = stats.GetLocalizedName();
                locationNameText.text = locationName;

                UpdateDescriptionText();
                UpdateCollectedAmountText();
                UpdateUpgradeComponent(this.content.locationHandler.GetUpgradeLevel(), this.content.locationHandler.GetNextUpgradeLevel(), "x", string.Empty);

                GameFTUEOverlay.Instance().EnqueueActions(ftueLocationOpenActions);
            }
        }

        public void OnCollectButtonPressed()
        {
            // Collection is checked again with the handler, so a press that is no longer valid
            // does nothing.
            if (content.locationHandler.CanCollect())
            {
                content.locationHandler.Collect();
                // Refreshing after Collect lets the display fall back to the countdown when the
                // generator is left empty.
                UpdateCollectedAmountText();
                GameFTUEOverlay.Instance().EnqueueActions(ftueLocationCollectActions);

                // The burst is placed by turning the amount text's anchored position into world
                // space.
                var itemExplosionEffect = Instantiate(collectionExplosionEffect, totalCollectCountText.rectTransform.TransformPoint(totalCollectCountText.rectTransform.anchoredPosition), Quaternion.identity);
                itemExplosionEffect.Explode();
            }
        }

        public void OnUpgradeButton()
        {
            // The view is refreshed through the OnUpgraded callback passed to the handler, not
            // right after this call.
            content.locationHandler.Upgrade(OnUpgraded);
        }

        public void OnUpgraded()
        {
            UpdateDescriptionText();
            UpdateUpgradeComponent(content.locationHandler.GetUpgradeLevel(), content.locationHandler.GetNextUpgradeLevel(), "x", string.Empty);
            UpdateCollectedAmountText();
        }

        private void UpdateDescriptionText()
        {
			var currentUpgradeLevel = content.locationHandler.GetUpgradeLevel();
            var value = currentUpgradeLevel.Value.ToString();
            var description = Localization.Get("ID_GENERATOR_POPUP_DESCRIPTION_YELLOWMITE", value);
            descriptionText.text = description;
        }

        private void UpdateCollectedAmountText()
        {
            var totalAmount = content.locationHandler.resourceGenerator.GetTotalGeneratedValue();
            var multiplier = content.locationHandler.multiplier;
            // The shown amount is the generated total times the handler's multiplier: for example,
            // 40 generated with a multiplier of 2.5 shows 100.
            totalCollectCountText.text = Big.FormatShort( multiplier * totalAmount, "0.00" );

            // An empty generator hides the collect button and shows the countdown, which makes
            // Update start polling the timer.
            if (totalAmount == 0)
            {
                collectButton.gameObject.SetActive(false);
                nextCollectionTime.SetActive(true);
            }
            else
            {
                collectButton.gameObject.SetActive(true);
                nextCollectionTime.SetActive(false);
            }
        }

        private void UpdateNextCollectTime()
        {
            var timeLeftToCollect = content.locationHandler.resourceGenerator.GetTimeLeftToCollect();

            // When the timer is done, the amount is read again, so the button appears as soon as
            // something has been generated.
            if (timeLeftToCollect.TotalSeconds <= 0)
            {
                UpdateCollectedAmountText();
            }
            else if (nextCollectionTime != null)
            {
                nextCollectionTimeText.text = StringUtils.FormatTimerText(timeLeftToCollect);
            }
        }
    }
}
