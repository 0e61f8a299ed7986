/*
 * Keeps one purchase popup, created on first use from the GameSettings prefab and kept across
 * scene loads. Spawn fills it with an Offer and shows it. It returns false while the popup is
 * active and reuses it once hidden. Buy runs onBuy and then closes, so onClose runs after a
 * purchase as well as after a plain close.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class PurchasePopupUICanvas : MonoBehaviour {
		public Text messageText;
		public Text buyPriceText;
		public Image buyCurrencyImage;
		public Text buyButtonText;
		public Animator appearAnimator;
		
		public class Offer {
			public string text;
			public int buyPrice;
			public Sprite buyCurrencySprite;
			public string buyButtonText;
			public Action onBuy;
			public Action onClose;
		}

		Offer offer;
		static PurchasePopupUICanvas instance = null;

		public static bool Spawn(Offer offer)
		{
			if (instance == null) {

				// Spawn Popup canvas
				PurchasePopupUICanvas prefab = GameSettings.Instance().purchasePopupPrefab;
				instance = GameObject.Instantiate(prefab.gameObject).GetComponent<PurchasePopupUICanvas>();
				GameObject.DontDestroyOnLoad(instance.gameObject);

			} else if (instance.gameObject.activeSelf) {
				// already displaying a popup skip displaying new popup
				return false;
			}

			// Setup and display new popup
			instance.SetContent(offer);
			instance.ShowPopup();

			return true;
		}

		public void ShowPopup()
		{
			ShowPopup(null);
		}
		public void ShowPopup(Offer offer)
		{
			// A null offer keeps whatever content is already set.
			if( offer != null) SetContent(offer);
			if(!gameObject.activeSelf ) gameObject.SetActive(true);

			AnimateAppear();
		}
		
		void AnimateAppear()
		{
			if(appearAnimator != null) appearAnimator.SetTrigger("appear");
		}

		public void SetContent(Offer offer)
		{
			this.offer = offer;
			RefreshContent();
		}

		void RefreshContent()
		{
			if(offer == null) return;

			messageText.text = offer.text;
			buyPriceText.text = offer.buyPrice.ToString();
			buyCurrencyImage.sprite = offer.buyCurrencySprite;
			buyButtonText.text = offer.buyButtonText;
		}

		public void ClosePopup()
		{
			gameObject.SetActive(false);
			if(offer != null) {
				// The offer is cleared before onClose runs. A callback that spawns a new offer
				// therefore keeps it, and a second ClosePopup does not run onClose again.
				Offer closedOffer = offer;
				offer = null;
				if(closedOffer.onClose != null) closedOffer.onClose();
			}
		}

		public void Buy()
		{
			if(offer != null) {
				if(offer.onBuy != null) offer.onBuy();
			}
			// Runs even with no offer set, so the popup always hides.
			ClosePopup();
		}
		
	}
}
