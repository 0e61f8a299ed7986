/*
 * Lights a notification on the hero menu button whenever the player's coins can pay for the
 * cheapest new hero. The cheapest cost is recomputed on wake, enable, hero purchase and journey
 * reset. Affordability is rechecked once per second, since coin changes raise no event here.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game{
	public class FiendsButton : MonoBehaviour {

		public GameObject notificationItem;

		double newHeroCostLimit;
		float notificationUpdateTimer = 0f;
	
		/// <summary>
		/// Subscribing in Awake and releasing in OnDestroy keeps the cost limit updated even while
		/// the object is disabled.
		/// </summary>
		void Awake()
		{
			Heroes.onHeroBought += OnHeroBought;
			SaveData.onJourneyReset += OnJourneyReset;

			RecalculateNewHeroCostLimit();
		}

		void OnDestroy()
		{	
			Heroes.onHeroBought -= OnHeroBought;
			SaveData.onJourneyReset -= OnJourneyReset;
		}

		void OnEnable()
		{
			RecalculateNewHeroCostLimit();
		}

		void Update()
		{
			notificationUpdateTimer += Time.deltaTime;

			if (notificationUpdateTimer >= 1.0f) {
				notificationUpdateTimer = 0.0f;

				UpdateNotification ();
			}
		}

		private void OnHeroBought(Heroes.HeroBuyEventArgs eventArgs)
		{
			RecalculateNewHeroCostLimit();
		}

		private void OnJourneyReset()
		{
			RecalculateNewHeroCostLimit();
		}

		private void OnArkPowerUpgraded()
		{
			RecalculateNewHeroCostLimit();
		}


		void RecalculateNewHeroCostLimit()
		{
			//Calc cheapest new hero cost
			newHeroCostLimit = LocalPlayer.data.heroes.GetCheapestNewHeroCost();

			UpdateNotification();
		}

		void UpdateNotification()
		{
			bool notify = LocalPlayer.data.funds.coins.CanAfford (newHeroCostLimit);
			notificationItem.SetActive(notify);
		}

		/// <summary>
		/// Opens the hero menu.
		/// </summary>
		public void OnFiendsButtonPressed()
		{
			HeroMenuPopup.Spawn(new PopupBase.Content());
		}
	}
}
