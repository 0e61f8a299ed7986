/*
 * Shows a popup for buying blue mites from a Funds.Transaction whose offer is blue mites.
 * InitContent fills the count and price texts. The purchase button either runs the transaction or,
 * while the static isGivingTutorialItemsForFree flag is set, credits the offered amount directly.
 * That flag is shared by every instance and also swaps the price for the localized free label and
 * queues the tutorial overlay actions. Both purchase paths end by closing all popups.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BlueMitesNeededPopup : PopupBase
    {
        public Text blueMiteCountText;
        public Text priceText;
        public Image priceResourceIcon;
        private Content content;

        private static readonly string POPUP_SCENE_NAME = "BlueMitesNeededPopup";

        public new class Content : PopupBase.Content
        {
            public Funds.Transaction transaction;
        }

        public static void Spawn(Content content)
        {
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;

            if (this.content != null)
            {
                // Content of any other type fails the cast and skips all setup. A Content without
                // a blue-mite offer is logged and the popup is hidden.
                if (this.content.transaction != null && this.content.transaction.offer.type == CurrencyType.BlueMites)
                {
                    double blueMites = this.content.transaction.offer.amount;
                    this.blueMiteCountText.text = Big.FormatAsInteger(blueMites);
                    if (isGivingTutorialItemsForFree)
                    {
                        this.priceText.text = Localization.Get("ID_FREE");
                        GameFTUEOverlay.Instance().EnqueueActions(ftueFreeBmActions);
                    }
                    else
                    {
                        this.priceText.text = Big.FormatAsInteger(this.content.transaction.price.amount);
                    }
                }
                else
                {
                    Debug.LogError("Invalid content or transaction for BlueMitesNeededPopup!");
                    this.HidePopup();
                }
            }
        }

        public void OnPurchaseButtonPressed()
        {
            if (content != null && content.transaction != null)
            {
                if (BlueMitesNeededPopup.isGivingTutorialItemsForFree)
                {
                    double blueMites = this.content.transaction.offer.amount;
                    // In the free path no transaction is executed, so no price is taken. The
                    // offered amount goes straight into the player's blue-mite funds under the tag
                    // ftueFreeBM.
                    LocalPlayer.data.funds.blueMites.Add(blueMites, "ftueFreeBM");
                    HandlePurchase(true);
                }
                else
                {
                    content.transaction.Execute((bool success) =>
                        {
                            HandlePurchase(success);
                        });
                }
            }
        }

        private void HandlePurchase(bool success)
        {
            Close(closeAllPopups: true);
        }

        public GameFTUEAction[] ftueFreeBmActions;
        public static bool isGivingTutorialItemsForFree = false;
    }
}
