/*
 * Popup for a map location that generates an inventory item. It shows the location name, a
 * level-dependent description, the amount ready to collect and upgrade info, and puts the item's
 * sprite on every resource icon. When nothing has been generated, the collect button is replaced
 * by a countdown, which Update refreshes each frame until the generator's time left goes negative.
 * Collecting plays an item explosion and collects through the handler. Upgrading runs through the
 * handler with a callback that redraws the description and upgrade info.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace Game
{
    public class MapGeneratorLocationPopup : BaseMapLocationPopup
    {
        public Text locationNameText;
        public Text headerText;
        public Text descriptionText;

        public Text collectCountText;
        public Button collectButton;

        public GameObject nextCollectionTime;
        public Text nextCollectionTimeText;

        public ItemExplosion collectionExplosion;
        
        public Image[] resourceIcons;

        protected Content content;

        private static readonly string POPUP_SCENE_NAME = "MapGeneratorLocationPopup";

        public new class Content : PopupBase.Content
        {
            public MapLocation mapLocation;
            public MapItemGeneratorLocationHandler locationHandler;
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

        private void Update()
        {
            // Polls only while the countdown is visible; UpdateCollectedAmountText decides that
            // visibility.
            if (nextCollectionTime.activeSelf)
            {
                this.UpdateNextCollectTime();
            }
        }


        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;

            MapLocationStats locationStats = this.content.mapLocation.Stats;

            if (locationStats != null)
            {
                InventoryItem item = locationStats.GetItem();
                string localizedName = locationStats.GetLocalizedName();

                locationNameText.text = localizedName;
                this.UpdateDescriptionText();
                this.UpdateCollectedAmountText();

                for (int i = 0; i < this.resourceIcons.Length; i++)
                {
                    Image resourceIcon = this.resourceIcons[i];
                    resourceIcon.sprite = item.sprite;
                }

                this.UpdateUpgradeComponent();
            }
        }
        
        public void OnCollectButtonPressed()
        {
            RectTransform uiPopupCollectTransform = this.collectCountText.rectTransform;
            // The explosion is a copy of the location's prefab, placed at the world point obtained
            // from the count text's rect transform.
            ItemExplosion itemExplosion = (ItemExplosion) Instantiate(this.content.mapLocation.collectionExplosion, uiPopupCollectTransform.TransformPoint(uiPopupCollectTransform.anchoredPosition), Quaternion.identity);
            // The amount is read before Collect is called, so the explosion uses the
            // pre-collection amount.
            int collectedAmount = this.content.locationHandler.resourceGenerator.GetCollectedAmount();
            itemExplosion.Explode(collectedAmount);

            this.content.locationHandler.Collect();
            this.UpdateCollectedAmountText();
        }

        public void OnUpgradeButton()
        {
            // Texts are redrawn in OnUpgraded, which the handler receives as a callback, not right
            // after this call.
            this.content.locationHandler.Upgrade(OnUpgraded);
        }

        public void OnUpgraded()
        {
            this.UpdateDescriptionText();
            this.UpdateUpgradeComponent();
        }

        private void UpdateDescriptionText()
        {
            string description = string.Empty;
            
            // The key is built from the item id in upper case, so itemId ore gives
            // ID_GENERATOR_POPUP_DESCRIPTION_ORE. The level Value is passed along as the extra
            // argument.
            description = Localization.Get("ID_GENERATOR_POPUP_DESCRIPTION_" + this.content.mapLocation.Stats.itemId.ToUpper(),
                this.content.locationHandler.GetUpgradeLevel().Value);

            this.descriptionText.text = description;
        }

        private void UpdateCollectedAmountText()
        {
            int collectedAmount = this.content.locationHandler.resourceGenerator.GetTotalGeneratedValue();
            this.collectCountText.text = collectedAmount.ToString();

            // A total of zero hides the collect button and shows the countdown; any other total
            // does the opposite.
            if (collectedAmount == 0)
            {
                this.collectButton.gameObject.SetActive(false);
                this.nextCollectionTime.SetActive(true);
            }
            else
            {
                this.collectButton.gameObject.SetActive(true);
                this.nextCollectionTime.SetActive(false);
            }
        }

        private void UpdateNextCollectTime()
        {
            TimeSpan timeLeftToCollect = this.content.locationHandler.resourceGenerator.GetTimeLeftToCollect();
            // Once the time left goes negative, the total is read again, which shows the button if
            // something was generated. While the total stays zero, the countdown remains and this
            // check repeats every frame.
            if (timeLeftToCollect.TotalMilliseconds < 0)
            {
                UpdateCollectedAmountText();
            }
            else if (this.nextCollectionTime != null)
            {
                nextCollectionTimeText.text = StringUtils.FormatTimerText(timeLeftToCollect);
            }
        }

        private void UpdateUpgradeComponent()
        {
            this.UpdateUpgradeComponent(this.content.locationHandler.GetUpgradeLevel(), 
                this.content.locationHandler.GetNextUpgradeLevel(), "+", string.Empty);

            // Reading the total again keeps the button and countdown in step after an upgrade.
            this.UpdateCollectedAmountText();
                        
        }
    }
}
