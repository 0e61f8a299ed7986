/*
 * Drives the fiendship switch popup, its entry button and the active power timer during battle.
 * Update polls RefreshSwitchItems every half second. That method reads the tag heroes from the
 * player's fiendships, shows the entry button only while a primary switch exists and the popup is
 * closed, and sets the Animator's CardsShown to 0, 1 or 2. Opening the popup pauses battle under
 * the "FiendSwitch" key, and the battle resumes when the primary switch disappears or the
 * component is disabled. Shuffling runs through animation events, and the switch, shuffle,
 * purchase and ad handlers ignore presses until it ends. Doubling the next power costs gold or a
 * rewarded ad.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
	public class FiendSwitchUI : MonoBehaviour
	{
		public Animator viewAnimator;
		public Animator fiendshipButtonAnimator;
		public GameObject timerContainer;
		public Text timerText;
		public FiendSwitchCard primarySwitchCard;
		public GameObject fiendSwitchPrimaryRootObject;
		public FiendSwitchCard secondarySwitchCard;
		public GameObject fiendSwitchSecondaryRootObject;
		public Button shuffleButton;
		public GameObject doubleEffectItemsRoot;
		public Button watchAdButton;
		public Button purchaseDoublingButton;
		public Text purchaseDoublingPriceText;
		public Text watchAdTimerText;
		public Image fiendPowerIcon;
		public Sprite defaultFiendPowerSprite;

		/// <summary>
		/// Seconds between polling refreshes. refreshTimer starts at 0 in OnEnable, so the first
		/// refresh happens on the first Update.
		/// </summary>
		private static readonly float refreshInterval = 0.5f;
		private static readonly string adEntrypointId = "Fiendship";
		/// <summary>
		/// The same key is passed to every Pause and Resume, so each Resume matches the pause this
		/// view requested.
		/// </summary>
		private static readonly string pauseRequirement = "FiendSwitch";

		private float refreshTimer;
		/// <summary>
		/// Set by RefreshDoublingContent, which ShowSwitchPopup calls before the purchase button
		/// can be pressed.
		/// </summary>
		private int doublingPrice;

		/// <summary>
		/// Last state given to the button animator, used to detect the hidden-to-shown edge so
		/// onSwitchButtonAppear fires once per appearance.
		/// </summary>
		private bool isFiendshipButtonShown;
		private bool isShowingSwitchView;
		private bool isShuffling;

		public bool IsShowingSwitchView { get { return isShowingSwitchView; } }

		/// <summary>
		/// Static, so every enabled instance is notified when any instance finishes showing an ad.
		/// </summary>
		private static System.Action<Advertising.AdResult> onShowAdFinished;
		public static System.Action onSwitchButtonAppear;
		public static System.Action onMainViewOpened;

		/// <summary>
		/// Unity runs Awake before OnEnable and Start, so the hashes exist before those methods use
		/// integer_cardsShown.
		/// </summary>
		private void Awake()
		{
			trigger_shuffle = Animator.StringToHash("Shuffle");
			integer_cardsShown = Animator.StringToHash("CardsShown");

			isFiendshipButtonShown = false;
		}

		/// <summary>
		/// Repeats OnEnable's reset. HideSwitchView returns early unless the popup is flagged open.
		/// </summary>
		private void Start()
		{
			fiendSwitchPrimaryRootObject.SetActive(false);
			fiendSwitchSecondaryRootObject.SetActive(false);
			viewAnimator.SetInteger(integer_cardsShown, 0);

			HideSwitchView();
		}

		private void OnEnable()
		{
			fiendSwitchPrimaryRootObject.SetActive(false);
			fiendSwitchSecondaryRootObject.SetActive(false);
			viewAnimator.SetInteger(integer_cardsShown, 0);

			// Each subscription here is removed in OnDisable, so handlers never run on a disabled
			// instance.
			Fiendships.onTagHeroesChanged += OnTagHeroesChanged;
			Fiendships.onFiendTagSwitch += OnFiendTagSwitch;
			onShowAdFinished += OnShowAdFinished;

			refreshTimer = 0f;

			HideSwitchView();
			SetFiendshipButtonShown(false);
			isShuffling = false;
			RefreshPowerIcon();
		}

		private void OnDisable()
		{
			Fiendships.onTagHeroesChanged -= OnTagHeroesChanged;
			Fiendships.onFiendTagSwitch -= OnFiendTagSwitch;
			onShowAdFinished -= OnShowAdFinished;

			// Resumes unconditionally, so a pause left by an open popup is released even though
			// HideSwitchView is not called here.
			LocalPlayer.data.battleState.Resume(pauseRequirement);

			// Stops a running AdTimerRoutine.
			this.StopAllCoroutines();
		}


		private void Update()
		{
			refreshTimer -= Time.deltaTime;
			if (refreshTimer <= 0f)
			{
				refreshTimer = refreshInterval;
				
				RefreshSwitchItems();
			}

			// Runs every frame, unlike the throttled refresh, so the countdown text stays current.
			UpdateTimer();
		}

		private void UpdateTimer()
		{
			Fiendships fiendships = RemovedLocalPlayer.data.fiendships;

			bool shouldShowTimer = fiendships.IsPowerActive();

			timerContainer.SetActive(shouldShowTimer);

			if (shouldShowTimer)
			{
				timerText.text = StringUtils.FormatTimerText(System.TimeSpan.FromSeconds(fiendships.GetActivePowerTimeLeft()));
			}
		}


		public void OnFiendshipButtonPressed()
		{
			ShowSwitchPopup();			
		}

		/// <summary>
		/// This handler changes no UI itself. The half-second poll, or the Fiendships events
		/// subscribed in OnEnable if they are raised, picks up the change.
		/// </summary>
		public void OnFiendSwitchButtonPressed()
		{
			if (isShuffling == true)
			{
				return;
			}

			RemovedLocalPlayer.data.fiendships.DoPrimaryFiendTagSwitch();
		}

		public void OnSecondaryFiendSwitchButtonPressed()
		{
			if (isShuffling == true)
			{
				return;
			}

			RemovedLocalPlayer.data.fiendships.DoSecondaryFiendTagSwitch();
		}

		public void OnShuffleButtonPressed()
		{
			if (isShuffling == true)
			{
				return;
			}

			// The flag is set before the trigger. It blocks other handlers until the
			// AnimShuffleFinished animation event clears it, or until OnEnable resets it.
			isShuffling = true;

			viewAnimator.SetTrigger(trigger_shuffle);
		}

		/// <summary>
		/// Animation event fired mid-shuffle. It uses RefreshOnlyCardContent so the CardsShown
		/// parameter and the entry button are left untouched during the animation.
		/// </summary>
		public void AnimShuffleCardSwitch()
		{
			if (isShuffling == false)
			{
				return;
			}

			RemovedLocalPlayer.data.fiendships.Shuffle();

			RefreshOnlyCardContent();
		}

		public void AnimShuffleFinished()
		{ 
			isShuffling = false;
		}

		public void OnPurchaseDoubleEffectButtonPressed()
		{
			if (isShuffling == true)
			{
				return;
			}

			// Need to make sure it's not already purchased, since we can't
			// rely on disabling the button's visibility as we normally would,
			// as that can get out of sync with the second switch item
			if (RemovedLocalPlayer.data.fiendships.IsNextPowerDoubled() == false)
			{
				// The doubling is applied only in the success branch, so a failed payment leaves
				// the power undoubled.
				LocalPlayer.data.funds.Consume(new Funds.Price(CurrencyType.Gold, doublingPrice), delegate(bool success)
					{
						if (success)
						{
							DoubleFiendshipEffect(false);
						}
					},
					"fiendshipDoubling",
					FiendSwitchUI.adEntrypointId);
			}
		}

		/// <summary>
		/// Refreshes the doubling section, which hides itself once the power is doubled, and
		/// refreshes the cards so they show the doubled description.
		/// </summary>
		private void DoubleFiendshipEffect(bool wasFromAd)
		{
			RemovedLocalPlayer.data.fiendships.DoubleEffect(wasFromAd);
			RefreshDoublingContent();
			RefreshSwitchItems();
		}

		public void OnWatchAdButtonPressed()
		{
			if (isShuffling == true)
			{
				return;
			}

			if (!Advertising.IsAdOrInterstitialAvailable(adEntrypointId))
			{
				return;
			}

			// An already-earned reward is claimed at once without showing another ad.
			if (Advertising.ClaimReward(adEntrypointId))
			{
				DoubleFiendshipEffect(true);
				RefreshAdButton();
			}
			else 
			{
				// All input is blocked while the ad plays and released in the callback whatever
				// the result. The effect is doubled only on Finished, and then every enabled
				// instance is told through onShowAdFinished.
				CustomInputFilter.SetAllInputBlock(true);
				
				Advertising.ShowAdOrInterstitial((result) =>
				{
					Advertising.ClaimReward(FiendSwitchUI.adEntrypointId);

					CustomInputFilter.SetAllInputBlock(false);

					if (result == Advertising.AdResult.Finished)
					{
						RemovedLocalPlayer.data.fiendships.DoubleEffect(true);
					}
					
					if(onShowAdFinished != null)
					{
						onShowAdFinished(result);
					}
				}, adEntrypointId);
			}
		}

		private void OnShowAdFinished(Advertising.AdResult result)
		{
			// Only Finished refreshes the doubling section and cards. Every other result changes
			// nothing except the ad button refresh below.
			switch (result)
			{
				case Advertising.AdResult.Finished:
				{
					RefreshDoublingContent();
					RefreshSwitchItems();
				}
				break;

				case Advertising.AdResult.NoInternetConnection:
				case Advertising.AdResult.InitNotSuccessfulYet:
				case Advertising.AdResult.NoAdAvailable:
				case Advertising.AdResult.NoInitalAdAvailabilityEventYet:
				case Advertising.AdResult.EntryPointOutOfAds:
				case Advertising.AdResult.Failed:
				case Advertising.AdResult.Skipped:
				case Advertising.AdResult.ShowVideoTimeouted:
				case Advertising.AdResult.Capped:
				{

				}
				break;

				default:
				{

				}
				break;
			}

			RefreshAdButton();
		}

		private void OnTagHeroesChanged()
		{
			RefreshSwitchItems();
		}

		private void OnFiendTagSwitch(Fiendships.FiendSwitchEventArgs eventArgs)
		{
			RefreshPowerIcon();			
		}


		private void RefreshPowerIcon()
		{
			Sprite spr = null;

			Fiendships fiendships = RemovedLocalPlayer.data.fiendships;

			if (fiendships.IsPowerActive())
			{
				FiendshipPowerStats stats = fiendships.GetActivePowerStats();
				if (stats != null)
				{
					spr = stats.iconSprite;
				}
			}

			// Falls back to the default sprite when no power is active, the stats are null or the
			// stats have no icon.
			fiendPowerIcon.sprite = spr != null ? spr : defaultFiendPowerSprite;
		}


		private void ShowSwitchPopup()
		{
			// The flag is set first because RefreshSwitchItems reads it to decide between filling
			// cards and hiding the popup.
			isShowingSwitchView = true;

			// Cancels any earlier AdTimerRoutine so at most one is running after InitAdButton.
			this.StopAllCoroutines();

			InitAdButton();
			RefreshDoublingContent();
			RefreshSwitchItems();

			LocalPlayer.data.battleState.Pause(pauseRequirement);

			if(onMainViewOpened != null)
			{
				onMainViewOpened();
			}
		}

		private void HideSwitchView()
		{
			// This guard makes Resume run only after ShowSwitchPopup has paused.
			if (isShowingSwitchView == false)
			{
				return;
			}

			isShowingSwitchView = false;

			LocalPlayer.data.battleState.Resume(pauseRequirement);
		}

		private void SetFiendshipButtonShown(bool isShown)
		{
			if (fiendshipButtonAnimator != null && fiendshipButtonAnimator.isInitialized == true)
			{
				fiendshipButtonAnimator.SetBool("IsShown", isShown);

				bool justAppeared = isShown == true && isFiendshipButtonShown == false;

				isFiendshipButtonShown = isShown;

				if (justAppeared == true
					&& onSwitchButtonAppear != null)
				{
					onSwitchButtonAppear();
				}
			}
			else 
			{
				// While the animator is missing or uninitialized, the flag resets. The first true
				// call after initialization then counts as a fresh appearance.
				isFiendshipButtonShown = false;
			}
		}

		private void InitAdButton()
		{
			RefreshAdButton();

			bool adsAreAvailable = Advertising.IsAdOrInterstitialAvailable(adEntrypointId);

			// An unclaimed reward already makes the button usable through RefreshAdButton, so the
			// countdown is needed only when there is no pending reward.
			if (adsAreAvailable && !Advertising.HasUnclaimedReward(adEntrypointId))
			{
				StartCoroutine(AdTimerRoutine());
			}
		}

		private IEnumerator AdTimerRoutine()
		{
			// While the player is not eligible, the button is disabled and the countdown is
			// rewritten each second.
			if (!Advertising.IsPlayerEligibleForAd(adEntrypointId))
			{
				watchAdTimerText.gameObject.SetActive(true);
				watchAdButton.interactable = false;

				while (!Advertising.IsPlayerEligibleForAd(adEntrypointId))
				{
					TimeSpan timeUntilAdAvailable = Advertising.GetTimeUntilAdAvailable(adEntrypointId);

					// Only the TimeSpan's Minutes and Seconds components are used. For example, 3
					// min 7 s gives "03:07"; hours are not shown.
					string timerStr = timeUntilAdAvailable.Minutes.ToString("00") + ":" + timeUntilAdAvailable.Seconds.ToString("00");
					watchAdTimerText.text = timerStr;

					yield return new WaitForSeconds(1f);
				}
			}

			// Re-enables the button and hides the countdown once an ad can be watched.
			RefreshAdButton();
		}

		private void RefreshAdButton()
		{
			// True when an ad is available and the player either has an unclaimed reward or is
			// eligible. When false, the countdown text is left as AdTimerRoutine set it.
			bool canWatchAd = Advertising.IsAdOrInterstitialAvailable(adEntrypointId) &&
				(Advertising.HasUnclaimedReward(adEntrypointId) ||
				Advertising.IsPlayerEligibleForAd(adEntrypointId));

			Debug.Log("RefreshAdButton(): Advertising.HasUnclaimedReward(FiendSwitchUI.adEntrypointId) " + Advertising.HasUnclaimedReward(adEntrypointId) +
				", Advertising.IsPlayerEligibleForAd(FiendSwitchUI.adEntrypointId) " + Advertising.IsPlayerEligibleForAd(adEntrypointId));

			watchAdButton.interactable = canWatchAd;
			if (canWatchAd) { watchAdTimerText.gameObject.SetActive(false); }
		}

		private void RefreshDoublingContent()
		{
			// Fixed at 10 gold on every refresh.
			this.doublingPrice = 10;

			this.purchaseDoublingPriceText.text = doublingPrice.ToString();

			bool nextPowerIsAlreadyDoubled = RemovedLocalPlayer.data.fiendships.IsNextPowerDoubled();
			this.doubleEffectItemsRoot.SetActive(nextPowerIsAlreadyDoubled == false);
		}

		private void RefreshSwitchItems()
		{
			Fiendships fiendships = RemovedLocalPlayer.data.fiendships;

			Fiendships.TagHeroes tagHeroes = fiendships.GetTagHeroes();



			bool primaryExists = tagHeroes.hasPrimarySwitch;

			// A secondary card is shown only alongside a primary one.
			bool secondaryExists = primaryExists && tagHeroes.hasSecondarySwitch;



			bool arePotentialFiendSwitchesAvailable = false;



			SetFiendshipButtonShown(primaryExists && !isShowingSwitchView && !arePotentialFiendSwitchesAvailable);


			// While the popup is closed, both flags are forced false, so no card is filled and
			// CardsShown becomes 0. If the popup is open and the primary has gone, the popup is
			// hidden and CardsShown also ends at 0.
			if (isShowingSwitchView == false)
			{
				primaryExists = false;
				secondaryExists = false;
			} 
			else if (primaryExists == false)
			{
				HideSwitchView();
			}



			bool doubled = fiendships.IsNextPowerDoubled();

			int cardsShown = 0;

			if (primaryExists)
			{
				primarySwitchCard.SetContent(tagHeroes.primaryHeroId, tagHeroes.primaryPowerId, doubled);
				cardsShown = 1;
			}

			if (secondaryExists)
			{
				secondarySwitchCard.SetContent(tagHeroes.secondaryHeroId, tagHeroes.secondaryPowerId, doubled);
				// Example: popup open with both switches gives both cards filled and CardsShown =
				// 2.
				cardsShown = 2;
			}

			viewAnimator.SetInteger(integer_cardsShown, cardsShown);
		}

		/// <summary>
		/// Uses the same lookup without touching the popup flag, the button or the animator. A card
		/// whose switch no longer exists keeps its old content.
		/// </summary>
		private void RefreshOnlyCardContent()
		{
			Fiendships fiendships = RemovedLocalPlayer.data.fiendships;

			Fiendships.TagHeroes tagHeroes = fiendships.GetTagHeroes();

			bool primaryExists = tagHeroes.hasPrimarySwitch;
			bool secondaryExists = primaryExists && tagHeroes.hasSecondarySwitch;

			bool doubled = fiendships.IsNextPowerDoubled();

			if (primaryExists)
			{
				primarySwitchCard.SetContent(tagHeroes.primaryHeroId, tagHeroes.primaryPowerId, doubled);
			}

			if (secondaryExists)
			{
				secondarySwitchCard.SetContent(tagHeroes.secondaryHeroId, tagHeroes.secondaryPowerId, doubled);
			}
		}

		// ANIM HASHES
		private static int trigger_shuffle;
		/// <summary>
		/// Static, so all instances share these values; each Awake recomputes the same hash.
		/// </summary>
		private static int integer_cardsShown;
	}
}
