/*
 * Shares one popup for offers that sell a number of items for a currency price. It is created once
 * from the GameSettings prefab and survives scene changes. Spawn refuses a new offer while the
 * popup object is active; otherwise it writes the texts and sprites and triggers the appear
 * animation. On buy or close, the object is deactivated before the callbacks fire: onBuy first
 * when buying, then onClose.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class ResourceOfferPopupUICanvas : MonoBehaviour 
	{
		public Text messageText;
		public Text offerItemAmountText;
		public Image offeredItemImage;
		public Text buyPriceText;
		public Image buyCurrencyImage;
		public Text buyButtonText;
		public Animator appearAnimator;
		
		public class Offer {
			public string text;
			public int offeredItemCount;
			public Sprite offeredItemSprite;
			public int buyPrice;
			public Sprite buyCurrencySprite;
			public string buyButtonText;
			public Action onBuy;
			public Action onClose;
		}

		Offer offer;
		static ResourceOfferPopupUICanvas instance = null;

		public static bool Spawn(Offer offer)
		{
			if (instance == null) {
		
				// Spawn Popup canvas
				ResourceOfferPopupUICanvas prefab = GameSettings.Instance().resourceOfferPopupPrefab;
				instance = GameObject.Instantiate(prefab.gameObject).GetComponent<ResourceOfferPopupUICanvas>();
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
			if( offer != null) SetContent(offer);
			// Activation comes before the animator trigger; the trigger is skipped when no
			// animator is assigned.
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
			// Counts and prices are shown as plain integers, so 250 items shows "250".
			offerItemAmountText.text = offer.offeredItemCount.ToString();
			offeredItemImage.sprite = offer.offeredItemSprite;
			buyPriceText.text = offer.buyPrice.ToString();
			buyCurrencyImage.sprite = offer.buyCurrencySprite;
			buyButtonText.text = offer.buyButtonText;
		}
		
		public void ClosePopup()
		{
			gameObject.SetActive(false);
			if(offer != null) {
				// Clearing the stored offer first lets onClose call Spawn for a follow-up offer
				// without it being erased, and stops onClose running twice.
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
			ClosePopup();
		}
	}
}
