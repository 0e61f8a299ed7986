/*
 * Popup that tells the player how much gold is missing and lists the gold currency offers from its
 * content as shop cells. InitContent rebuilds the card list. A handler on the static
 * GoldShopUICell.onPurchase event is attached only between OnEnable and OnDisable. A successful
 * purchase locks every button, waits, then closes all popups; the next InitContent makes the
 * buttons interactable again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class GoldNeededPopup : PopupBase
    {
        public GoldShopUICell uiCellPrefab;
        public Text headerText;
        public Transform cardContainer;
        private Content content;
        private static readonly string POPUP_SCENE_NAME = "GoldNeededPopup";
        public static readonly string shopEntryPoint = POPUP_SCENE_NAME;

        public new class Content : PopupBase.Content
        {
            public ShopSettings.CurrencyOffer[] currencyOffers;
            public int missingAmount;
        }

        public static void Spawn(Content content)
        {
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        void OnEnable()
        {
            // The event is static, so a successful purchase from any GoldShopUICell reaches this
            // handler while the popup is enabled.
            GoldShopUICell.onPurchase += OnIAPComplete;
        }

        protected override void OnDisable()
        {
            GoldShopUICell.onPurchase -= OnIAPComplete;
            base.OnDisable();
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;
            if (this.content != null && this.content.currencyOffers != null)
            {
                headerText.text = Localization.Format("ID_RESOURCE_POPUP_GOLD_NEEDED", this.content.missingAmount);

                // Cards from an earlier fill are removed before new ones are added. Unity defers
                // Destroy to the end of the frame.
                foreach (Transform child in cardContainer)
                {
                    Destroy(child.gameObject);
                }
                // Undoes the lock set by DoPurchaseEffect when the popup is filled again.
                foreach (Button button in GetComponentsInChildren<Button>())
                {
                    button.interactable = true;
                }
                for (int i = 0; i < this.content.currencyOffers.Length; i++)
                {
                    GoldShopUICell uiCell = Instantiate<GoldShopUICell>(uiCellPrefab);
                    uiCell.SetContent(this.content.currencyOffers[i], shopEntryPoint);
                    uiCell.transform.SetParent(cardContainer, false);
                }
            }
            else
            {
                Debug.LogError("Invalid content for " + POPUP_SCENE_NAME + "!");
                this.HidePopup();
            }
        }

        private void OnIAPComplete(GoldShopUICell.PurchaseEventArgs eventArgs)
        {
            if (eventArgs.success)
            {
                StartCoroutine(DoPurchaseEffect());
            }
        }

        private IEnumerator DoPurchaseEffect()
        {
            foreach (Button button in GetComponentsInChildren<Button>())
            {
                button.interactable = false;
            }
            // Buttons stay disabled for 2.3 seconds before the close, which blocks further taps
            // during that time.
            yield return new WaitForSeconds(2.3f);
            Close(closeAllPopups: true);
        }
    }
}
