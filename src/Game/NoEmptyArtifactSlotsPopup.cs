/*
 * Tells the player that no artifact slot is free and, when the offer allows it, offers to buy one.
 * Spawn parks the offer and either shows it on the live instance or loads the popup scene
 * additively, after which Awake shows the parked offer. Closing deactivates the object instead of
 * destroying it, so later Spawn calls reuse the same instance and ShowPopup reactivates it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
    public class NoEmptyArtifactSlotsPopup : MonoBehaviour
    {
        /// <summary>
        /// Describes one prompt: canPurchase picks the buy or OK layout, and Buy and ClosePopup run
        /// onBuy and onClose.
        /// </summary>
        public class Offer
        {
            public int buyPrice;
            public System.Action onBuy;
            public System.Action onClose;
            public bool canPurchase = false;
        }

        public Button buyButton;
        public Button okButton;
        public Text buyPriceText;
        public Text descriptionText;
        public Animator appearAnimator;

        private Offer offer;

        private static readonly string POPUP_SCENE_NAME = "NoEmptyArtifactSlotsPopup";
        private static NoEmptyArtifactSlotsPopup instance;
        private static bool isSpawning;
        private static Offer offerToSpawn;

        public static void Spawn(Offer offer)
		{
            offerToSpawn = offer;

            // offerToSpawn is left set here; only Awake reads it.
            if (instance != null)
			{
                instance.ShowPopup(offer);
            }
			else if(!isSpawning)
			{
				isSpawning = true;
                SceneManager.LoadScene(POPUP_SCENE_NAME, LoadSceneMode.Additive);
			}
		}

        public void Awake()
		{
            instance = this;
            isSpawning = false;
            ShowPopup(offerToSpawn);
        }

		public void ShowPopup(Offer offer)
		{
            SetContent(offer);

            // The object is switched back on because ClosePopup only deactivates it.
            if(!this.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            AnimateAppear();
		}

        private void AnimateAppear()
        {
            if (appearAnimator != null) 
            {
                appearAnimator.SetTrigger("appear");
            }
        }

        public void SetContent(Offer offer)
        {
            this.offer = offer;
            RefreshContent();
        }

        private void RefreshContent()
        {
            // A null offer leaves the buttons and texts as they were.
            if(offer != null)
            {
                if (offer.canPurchase)
                {
                    buyButton.gameObject.SetActive(true);
                    okButton.gameObject.SetActive(false);
                    // The price is shown as a plain integer.
                    buyPriceText.text = offer.buyPrice.ToString();
                    descriptionText.text = Localization.Get("ID_ARTIFACT_SLOT_PURCHASE_PROMPT_DESC");
                }
                else
                {
                    buyButton.gameObject.SetActive(false);
                    okButton.gameObject.SetActive(true);
                    descriptionText.text = Localization.Get("ID_ARTIFACT_SLOT_PURCHASE_PROMPT_CANNOTPURCHASE");
                }
            }
        }

        public void ClosePopup()
        {
            this.gameObject.SetActive(false);

            // onClose runs on every close, including after Buy. The offer is dropped first so it
            // cannot fire twice and onClose may show a new one.
            if (offer != null)
            {
                Offer closedOffer = offer;
                offer = null;
                if (closedOffer.onClose != null)
                {
                    closedOffer.onClose();
                }
            }
        }

        public void Buy()
        {
            if(offer != null && offer.onBuy != null)
            {
                // onBuy runs before the close, so the purchase happens before onClose is called.
                offer.onBuy();
            }

            ClosePopup();
        }
    }
}
