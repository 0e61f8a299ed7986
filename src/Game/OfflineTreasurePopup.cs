/*
 * Shows the coins earned while the player was away, animates them counting up, lets the player
 * double them by watching an ad, and pays them out on confirm. Spawn loads the popup scene through
 * PopupBase. InitContent and the treasure-generated event both call RefreshContent, which reads
 * the offline treasure from the local save data and caches the values that the counting coroutines
 * and UpdateCoinCountTexts draw from. Animation timeline events start the count-up coroutines, and
 * SkipGainAnimation stops them and jumps straight to the end state. The isClosing flag, set by
 * ClosePopup, makes ad presses, skips and the periodic ad-button refresh do nothing once payout or
 * dismissal has begun.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class OfflineTreasurePopup : PopupBase
    {
        /// <summary>
        /// Key under which PopupBase tracks this popup and the scene it loads additively; Spawn,
        /// GetSceneName and IsVisible must all use the same value.
        /// </summary>
        private static readonly string POPUP_SCENE_NAME = "OfflineTreasurePopup";
        /// <summary>
        /// Passed to every Advertising call here, so ad availability, eligibility and reward claims
        /// are tracked under this one entry point.
        /// </summary>
        private static readonly string adEntrypointId = "OfflineTreasure";

        public Text headerText;
        public Text descriptionText;
        public Text timeText;
        public Text miteCountText;
        public Text vipBonusCoinsText;
        public Text vipFriendBonusCoinsText;
        public GameObject vipBonusRoot;
        public GameObject vipFriendBonusRoot;
        public Image coinImage;
        public Button skipButton;
        public Button okButton;
        public Button watchAdButton;
        public Image watchAdIcon;
        public Image watchAdCheckmark;
        public Text watchAdButtonText;
        public Text collectButtonText;
        public Text adsLeftText;

        public Slider coinBagSlider;
        public AnimationCurve coinCountAnimationCurve;
        public ItemExplosion miteExplosion;
        public AnimationSfxTrigger animationSfxTrigger;
        public GameObject doublingEffectPrefab;
        public Transform doublingEffectParent;
        public GameObject offlineArtifactEffectContainer;
        public Text offlineArtifactEffectText;
        public Text maxOfflineHoursText;
        public GameObject coinBagUpgradePrompt;
        public OfflineTreasurePopupCoinEffect coinEffect;

        /// <summary>
        /// Read from the player's funds on each refresh; it formats every amount shown and tints
        /// the coin explosion on payout.
        /// </summary>
        private CoinType coinType;
        /// <summary>
        /// Set when payout or dismissal starts, and cleared when content is refreshed by
        /// InitContent or by a newly generated treasure.
        /// </summary>
        private bool isClosing = false;

        // Values to show on the offline gains screen
        private double coinGenerationBaseValue;
        /// <summary>
        /// Generated coins with the offline artifact multiplier applied; dividing by that
        /// multiplier gives the base value above. DoubleReward counts up from this to the doubled
        /// total but leaves this field unchanged.
        /// </summary>
        private double coinGenerationFinal;
        /// <summary>
        /// The amount the texts display right now; coroutines move it each frame and
        /// UpdateCoinCountTexts formats it, with the VIP bonus lines scaling from it.
        /// </summary>
        private double coinGenerationCurrentlyShownValue;

        // VIP bonus calculation data
        private bool hasVipCoinBonus;
        /// <summary>
        /// A fraction added on top of the claimed coins, not a total factor; a value of 0 or less
        /// means no VIP bonus.
        /// </summary>
        private double vipCoinBonusMultiplier;
        private bool hasVipFriendCoinBonus;
        /// <summary>
        /// Follows the same additive rule as the VIP multiplier; GiveTreasure sums the two before
        /// applying them.
        /// </summary>
        private double vipFriendCoinBonusMultiplier;

        // Values for the gain bag and the time text
        private double offlineSeconds;
        /// <summary>
        /// Longest offline time the coin bag holds for the player's current abilities;
        /// offlineSeconds divided by this drives the bag slider and chooses between the fits-in-bag
        /// and over-max animations.
        /// </summary>
        private double maxOfflineSeconds;

        // Last used localizations so we don't have to perform a dictionary lookup every update for text refresh
        private string lastAdButtonLocalizationId;
        /// <summary>
        /// Each id is compared before the text is assigned, so Localization.Get runs only when the
        /// chosen id changes; OnEnable clears the ad-button id to force one fresh lookup.
        /// </summary>
        private string lastCollectButtonLocId;

        // Time until doubling button should be refreshed if the state changes
        private float adButtonRefreshTimer;

        // Events for offline treasure collection stats
        public class OfflineTreasureCollectedEventArgs
        {
            /// <summary>
            /// Coins actually added to funds, after any doubling and VIP bonuses.
            /// </summary>
            public double treasureCoinsFinal;
            /// <summary>
            /// Whether an ad had doubled the treasure before it was claimed.
            /// </summary>
            public bool wasDoubled;
        }

        /// <summary>
        /// Raised from GiveTreasure after the coins have been added to the player's funds.
        /// </summary>
        public static Action<OfflineTreasureCollectedEventArgs> onOfflineTreasureCollected;
        /// <summary>
        /// Raised from OnHidePopup each time the popup is hidden, whether after payout or after
        /// dismissal.
        /// </summary>
        public static Action onOfflineTreasurePopupHidden;

        /// <summary>
        /// Carries nothing beyond the base onDone callback; RefreshContent reads everything from
        /// the save data instead.
        /// </summary>
        public class Content : PopupBase.Content
        {
            public Content()
            {
            }
        }

        /// <summary>
        /// On first use this loads the popup scene; if an instance already exists it is
        /// re-initialized and shown (see PopupBase.Spawn).
        /// </summary>
        public static void Spawn(Content content)
        {
            Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        /// <summary>
        /// False while the scene is still loading, because the instance stays null until the popup
        /// registers in Awake.
        /// </summary>
        public static bool IsVisible()
        {
            PopupBase instance = GetBaseInstance(POPUP_SCENE_NAME);
            return instance != null && instance.IsShowing();
        }

        /// <summary>
        /// Subscribes here and unsubscribes in OnDisable, so a treasure generated while the popup
        /// is open refreshes it in place. Turning off unloadAssetsOnDisable stops the base
        /// OnDisable from unloading unused assets. A zero timer makes the first Update refresh the
        /// ad button at once.
        /// </summary>
        private void OnEnable()
        {
            OfflineTreasure.onTreasureGenerated += OnTreasureGenerated;

            lastAdButtonLocalizationId = null;
            unloadAssetsOnDisable = false;
            adButtonRefreshTimer = 0f;
        }
        protected override void OnDisable()
        {
            OfflineTreasure.onTreasureGenerated -= OnTreasureGenerated;
            base.OnDisable();
        }

        protected override void HandleBackButton()
        {
            // Replaces the base ForceClose: pressing back while this popup is on top suspends the
            // app and leaves the popup open.
            AndroidBackButtonHandler.SuspendAndroidApp();
        }

        private void OnTreasureGenerated()
        {
            // Re-reads the new treasure, then jumps to the final display instead of replaying the
            // count-up. isClosing is cleared only afterwards, so SkipGainAnimation does nothing if
            // the popup was already closing.
            RefreshContent();
            SkipGainAnimation();
            isClosing = false;
        }

        protected override void InitContent(PopupBase.Content content)
        {
            // PopupBase calls this on first load and again when Spawn reuses an existing instance,
            // so isClosing is reset before refreshing.
            isClosing = false;
            RefreshContent();
        }

        private void RefreshContent()
        {
            SaveData data = LocalPlayer.data;
            OfflineTreasure ot = data.offlineTreasure;

            coinType = data.funds.GetCoinType();

            // Without a treasure the popup closes with no payout, and all value setup is skipped.
            if (ot.hasTreasure)
            {
                okButton.interactable = true;
                coinImage.sprite = coinType.sprite;

                ResetTimeSpanText();

                coinGenerationFinal = ot.GetGeneratedCoins();
                // Removes the OfflineMites passive artifact multiplier to get the pre-artifact
                // amount. For example, 3000 generated with a multiplier of 2 gives a base of 1500,
                // and the difference of 1500 is shown as the artifact contribution.
                coinGenerationBaseValue = coinGenerationFinal / data.abilityAccumulator.GetPassiveArtifactMultiplier(EffectedParameter.OfflineMites);
                // Starts at zero so the timeline count-up animations begin from nothing.
                coinGenerationCurrentlyShownValue = 0;

                vipCoinBonusMultiplier = ot.GetVIPBonusMultiplier();
                hasVipCoinBonus = vipCoinBonusMultiplier > 0;
                vipBonusCoinsText.gameObject.SetActiveChecked(hasVipCoinBonus);

                vipFriendCoinBonusMultiplier = ot.GetVIPFriendBonusMultiplier();
                hasVipFriendCoinBonus = vipFriendCoinBonusMultiplier > 0;
                vipFriendBonusCoinsText.gameObject.SetActiveChecked(hasVipFriendCoinBonus);

                UpdateCoinCountTexts();

                offlineSeconds = ot.offlineTimeSpan.TotalSeconds;
                maxOfflineSeconds = Balancing.Current.GetMaxOfflineTimeInSeconds(data.abilityAccumulator);
                // Lets the animator choose between the plain count-up and the over-max count-up;
                // being exactly at the limit counts as fitting.
                appearAnimator.SetBool("DoGainsFitInBag", offlineSeconds <= maxOfflineSeconds);
                maxOfflineHoursText.text = Localization.Get("ID_OFFLINE_COINS_MAX_HOURS",
                    StringUtils.FormatTimerTextWithShortUnits(TimeSpan.FromSeconds(maxOfflineSeconds), StringUtils.TimePrecision.Hours));

                // Depends on coinGenerationFinal, coinGenerationBaseValue and coinType, which are
                // set above.
                UpdateOfflineArtifactEffect();

                coinEffect.CustomizeCoinMaterials();
            }
            else
            {
                ClosePopup(false);
            }

            // Runs in both branches, so the ad button matches the save data even when the popup is
            // closing.
            RefreshAdButton();
        }

        /// <summary>
        /// Skips the count-up first, so a doubling count starts from the finished value. A press
        /// does nothing when no ad is left in daily stock. All input stays blocked while the ad
        /// plays and is unblocked in the callback; Update also waits for that unblock before
        /// refreshing the button.
        /// </summary>
        public void OnADsButtonPressed()
        {
            if (isClosing)
            {
                return;
            }

            SkipGainAnimation();

            if (!LocalPlayer.data.adsInventory.HasAdInDailyStock())
            {
                return;
            }

            CustomInputFilter.SetAllInputBlock(true);
            Advertising.ShowAdOrInterstitial((Advertising.AdResult result) =>
            {
                // The reward for this entry point is claimed on every result, before the input
                // block is lifted.
                Advertising.ClaimReward(adEntrypointId);

                CustomInputFilter.SetAllInputBlock(false);
                switch (result)
                {
                    // Only a finished ad consumes an ad from daily stock and doubles the treasure;
                    // every other result leaves both unchanged.
                    case Advertising.AdResult.Finished:
                        LocalPlayer.data.adsInventory.TryConsumeAd();
                        DoubleReward();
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
                    default:
                        break;
                }
                // Refreshes at once, so the button shows the checkmark or the unavailable text
                // without waiting for the next timed refresh.
                RefreshAdButton();
            }, adEntrypointId);
        }

        /// <summary>
        /// Polls ad availability about once a second, since it can change without any input;
        /// polling is skipped while closing or while an ad is blocking input.
        /// </summary>
        private void Update()
        {
            if (!isClosing)
            {
                adButtonRefreshTimer -= Time.deltaTime;
                if (adButtonRefreshTimer < 0f && !CustomInputFilter.IsAllInputBlocked)
                {
                    RefreshAdButton();
                    adButtonRefreshTimer = 1f;
                }
            }
        }

        /// <summary>
        /// Doubles the stored treasure, then spends one second counting the shown amount from the
        /// pre-doubling total up to the new GetGeneratedCoins value, for example from 1500 to 3000.
        /// </summary>
        public void DoubleReward()
        {
            OfflineTreasure ot = LocalPlayer.data.offlineTreasure;
            ot.DoubleTreasure();
            StartCoroutine(CountUpToValue(1f, coinGenerationFinal, ot.GetGeneratedCoins()));
            SpawnDoublingEffect();
        }

        /// <summary>
        /// Stops every running coroutine, including a doubling count, and sets the display straight
        /// to its end state.
        /// </summary>
        public void SkipGainAnimation()
        {
            if (isClosing)
            {
                return;
            }

            StopAllCoroutines();
            appearAnimator.SetTrigger("SkipGainAnimation");

            // Reads the treasure from the save data, so the doubled amount appears even if a
            // doubling count was cut short.
            coinGenerationCurrentlyShownValue = LocalPlayer.data.offlineTreasure.GetGeneratedCoins();
            UpdateCoinCountTexts();
            // The fill is the offline share of the maximum, clamped to 0..1 and raised to at least
            // 0.1, so a short absence still shows some coins. For example, 2h of 8h gives 0.25,
            // and 30min of 8h gives 0.0625, raised to 0.1.
            coinBagSlider.value = Mathf.Max(0.1f, Mathf.Clamp01((float)(offlineSeconds / maxOfflineSeconds)));

            // The max-hours notice appears when the bag is full; the upgrade prompt also needs the
            // player to have no VIP bonus of either kind.
            bool showingMaxHoursText = offlineSeconds >= maxOfflineSeconds;
            maxOfflineHoursText.gameObject.SetActiveChecked(showingMaxHoursText);
            bool hasNoBonus = !hasVipCoinBonus && !hasVipFriendCoinBonus;
            coinBagUpgradePrompt.gameObject.SetActiveChecked(showingMaxHoursText && hasNoBonus);

            ResetTimeSpanText();
        }

        /// <summary>
        /// Shows the full offline duration, replacing any countdown the coroutines left in the time
        /// text.
        /// </summary>
        public void ResetTimeSpanText()
        {
            UpdateTimeSpanText(LocalPlayer.data.offlineTreasure.offlineTimeSpan);
        }

        private void SpawnDoublingEffect()
        {
            UnityUIUtils.SpawnEffect(doublingEffectPrefab, doublingEffectParent);
        }

        protected override void OnHidePopup()
        {
            if (onOfflineTreasurePopupHidden != null)
            {
                onOfflineTreasurePopupHidden();
            }
        }

        /// <summary>
        /// Replaces the base AnimatedClose: the display is finished first, then ClosePopup pays out
        /// and plays the explosion before closing.
        /// </summary>
        public override void OnOkButtonPressed()
        {
            SkipGainAnimation();
            ClosePopup(true);
        }

        /// <summary>
        /// isClosing is set before either path, which stops ad presses, skips and the periodic
        /// refresh. On success both buttons are disabled and GiveTreasure runs. On failure the
        /// popup closes at once without paying coins.
        /// </summary>
        private void ClosePopup(bool isSuccess)
        {
            isClosing = true;

            if (isSuccess)
            {
                skipButton.interactable = false;
                okButton.interactable = false;

                StartCoroutine(GiveTreasure());
            }
            else
            {
                Close(false);
            }
        }

        /// <summary>
        /// Claims the treasure, applies the VIP bonuses, credits the funds and raises the event
        /// before the half-second explosion wait, so the coins are already granted when the close
        /// starts.
        /// </summary>
        private IEnumerator GiveTreasure()
        {
            OfflineTreasure offlineTreasure = LocalPlayer.data.offlineTreasure;
            if (offlineTreasure.hasTreasure)
            {
                double treasureCoins = 0;
                // Captured before ClaimTreasure, so the event reports the state the treasure was
                // in when it was claimed.
                bool wasDoubled = offlineTreasure.isTreasureDoubled;
                offlineTreasure.ClaimTreasure(out treasureCoins);

                double bonusMult = 0;
                if (hasVipCoinBonus)
                {
                    bonusMult += vipCoinBonusMultiplier;
                }
                if (hasVipFriendCoinBonus)
                {
                    bonusMult += vipFriendCoinBonusMultiplier;
                }
                if (bonusMult > 0)
                {
                    // For example, 1000 claimed with multipliers of 0.2 and 0.1 gives 1000 + 1000
                    // * 0.3 = 1300.
                    treasureCoins += treasureCoins * bonusMult;
                }

                LocalPlayer.data.funds.coins.Add(treasureCoins);

                if (onOfflineTreasureCollected != null)
                {
                    onOfflineTreasureCollected(new OfflineTreasureCollectedEventArgs
                    {
                        treasureCoinsFinal = treasureCoins,
                        wasDoubled = wasDoubled
                    });
                }

                // A new explosion instance is created for each payout; it is tinted with the
                // current coin type when it has a CoinMaterialCustomizer.
                ItemExplosion miteExplosion = Instantiate(this.miteExplosion);
                CoinMaterialCustomizer coinMatCustomizer = miteExplosion.GetComponent<CoinMaterialCustomizer>();
                if (coinMatCustomizer != null)
                {
                    coinMatCustomizer.SetCoinType(coinType);
                }
                miteExplosion.Explode();
                animationSfxTrigger.AnimationSfx(0);

                // The half-second wait lets the explosion play before the animated hide begins.
                yield return new WaitForSeconds(0.5f);

                AnimatedClose(true);
            }
            else
            {
                // If the treasure is already gone, the popup closes without paying out.
                ClosePopup(false);
            }
        }

        /// <summary>
        /// Rebuilds the collect text, the icon or checkmark, and the ad button's state and texts
        /// from the save data and the ad service. It is called from RefreshContent, Update and the
        /// ad callback.
        /// </summary>
        private void RefreshAdButton()
        {
            OfflineTreasure ot = LocalPlayer.data.offlineTreasure;
            bool isDoubled = ot.isTreasureDoubled;

            { // Collect / awesome button text
                string locId = isDoubled ? "ID_AWESOME" : "ID_BUTTON_DONTDOUBLE";
                if (!locId.Equals(lastCollectButtonLocId))
                {
                    collectButtonText.text = Localization.Get(locId);
                    lastCollectButtonLocId = locId;
                }
            }

            watchAdIcon.gameObject.SetActiveChecked(!isDoubled);
            watchAdCheckmark.gameObject.SetActiveChecked(isDoubled);

            AdsInventory adsInventory = LocalPlayer.data.adsInventory;
            bool hasAdInStock = adsInventory.HasAdInDailyStock();
            int adsLeft = adsInventory.GetAdsLeft();

            // Doubling needs every one of these: not yet doubled, an ad left in daily stock, not
            // closing, an ad available for this entry point, and either an unclaimed reward or an
            // eligible player.
            bool doublingAvailable = !isDoubled
                && hasAdInStock
                && !isClosing
                && Advertising.IsAdOrInterstitialAvailable(adEntrypointId)
                && (Advertising.HasUnclaimedReward(adEntrypointId) || Advertising.IsPlayerEligibleForAd(adEntrypointId));

            if (watchAdButton.interactable != doublingAvailable)
            {
                watchAdButton.interactable = doublingAvailable;
            }

            {  // Ad button text
                // Doubled or available shows the doubling label. Otherwise, ads left in stock
                // means the ad is currently unavailable, and an empty stock means check back
                // tomorrow.
                string locId = isDoubled || doublingAvailable
                    ? "ID_OFFLINE_TREASURE_POPUP_DOUBLING"
                    : hasAdInStock
                        ? "ID_WATCH_AD_CURRENTLY_UNAVAILABLE"
                        : "ID_ADS_INVENTORY_CHECK_BACK_TOMORROW";
                if (!locId.Equals(lastAdButtonLocalizationId))
                {
                    watchAdButtonText.text = Localization.Get(locId);
                    lastAdButtonLocalizationId = locId;
                }
            }

            {   // Ads left text
                bool showAdsLeft = adsInventory.ShouldShowAdsLeft();
                adsLeftText.gameObject.SetActiveChecked(showAdsLeft);
                if (showAdsLeft)
                {
                    // Shows the remaining count while the stock lasts and an out-of-stock message
                    // once it is empty.
                    adsLeftText.text = hasAdInStock
                        ? Localization.Format("ID_ADS_INVENTORY_ADS_LEFT", adsLeft)
                        : Localization.Get("ID_ADS_INVENTORY_OUT_OF_STOCK");
                }
            }
        }

        /// <summary>
        /// The boost section is turned on only when the artifact multiplier changed the amount; its
        /// text shows the coins added, which is final minus base.
        /// </summary>
        private void UpdateOfflineArtifactEffect()
        {
            bool hasOfflineArtifactEffect = !Big.AreApproximatelyEqual(coinGenerationFinal, coinGenerationBaseValue);
            appearAnimator.SetBool("HasBoosts", hasOfflineArtifactEffect);

            string formattedArtifactMultiplierBonus = coinType.FormatAmount(coinGenerationFinal - coinGenerationBaseValue);
            offlineArtifactEffectText.text = Localization.Get("ID_OFFLINE_COINS_WAND_CONTRIBUTION", formattedArtifactMultiplierBonus);
        }

        // Animation start calls from the timeline
        public void AnimationStartCountingUpToBaseValue(float duration)
        {
            // Called from the animation timeline with a duration in seconds; used when the offline
            // time fits in the bag.
            StartCoroutine(CountUpToBaseValue(duration));
        }

        public void AnimationStartCountingUpToBaseValueOverMax(float duration)
        {
            // Timeline counterpart used when the offline time is longer than the bag holds.
            StartCoroutine(CountUpToBaseValueOverMax(duration));
        }

        /// <summary>
        /// The VIP lines show their share of the currently shown amount, so they count up alongside
        /// it; for example, 1000 shown with a multiplier of 0.2 gives +200.
        /// </summary>
        private void UpdateCoinCountTexts()
        {
            miteCountText.text = "+" + coinType.FormatAmount(coinGenerationCurrentlyShownValue);
            if (hasVipCoinBonus)
            {
                vipBonusCoinsText.text = "+" + coinType.FormatAmount(vipCoinBonusMultiplier * coinGenerationCurrentlyShownValue);
            }
            if (hasVipFriendCoinBonus)
            {
                vipFriendBonusCoinsText.text = "+" + coinType.FormatAmount(vipFriendCoinBonusMultiplier * coinGenerationCurrentlyShownValue);
            }
        }

        private void UpdateTimeSpanText(TimeSpan timeSpan)
        {
            // Shown to the minute and in upper case.
            timeText.text = StringUtils.FormatTimerTextWithMediumUnits(timeSpan, StringUtils.TimePrecision.Minutes).ToUpper();
        }

        /// <summary>
        /// Over the given duration, the animation curve drives the coin amount from 0 to the base
        /// value, the bag fill from 0 to its target, and the time text from the full offline time
        /// down to zero.
        /// </summary>
        private IEnumerator CountUpToBaseValue(float duration)
        {
            float timer = 0f;

            coinBagSlider.value = 0f;

            // The target fill is offline over max, capped at 1 and at least 0.1, which matches
            // SkipGainAnimation.
            double timeToShowInSlider = Math.Min(offlineSeconds, maxOfflineSeconds);
            float relativeTimeToShowInSlider = (float)(timeToShowInSlider / maxOfflineSeconds);
            relativeTimeToShowInSlider = Mathf.Max(relativeTimeToShowInSlider, 0.1f);
            while (timer < duration)
            {
                float animationCurveValue = coinCountAnimationCurve.Evaluate(timer / duration);
                coinGenerationCurrentlyShownValue = coinGenerationBaseValue * animationCurveValue;
                UpdateCoinCountTexts();

                coinBagSlider.value = relativeTimeToShowInSlider * animationCurveValue;
                // The shown time counts down as the coins count up; with a curve value of 0.25 and
                // 4h offline, it shows 3h.
                double seconds = offlineSeconds * (1f - animationCurveValue);
                TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
                UpdateTimeSpanText(timeSpan);

                timer += Time.deltaTime;
                yield return null;
            }

            // End values are set after the loop because its last frame is evaluated before the
            // curve reaches its end.
            UpdateTimeSpanText(new TimeSpan());
            coinGenerationCurrentlyShownValue = coinGenerationBaseValue;
            UpdateCoinCountTexts();
        }

        /// <summary>
        /// Coins and bag fill rise linearly until the cutoff, then stay full while the max-hours
        /// notice, the upgrade prompt and the greyed coin particles appear. The time text follows
        /// the curve for the whole duration.
        /// </summary>
        private IEnumerator CountUpToBaseValueOverMax(float duration)
        {
            coinBagSlider.value = 0f;
            maxOfflineHoursText.gameObject.SetActiveChecked(false);

            // The cutoff is the fraction of the animation at which the bag fills, max over
            // offline, but never below 0.5. For example, 8h max with 32h offline gives 0.25, which
            // is raised to 0.5, so the bag fills during the first half.
            float maxOfflineCutoff = (float)(maxOfflineSeconds / offlineSeconds);
            maxOfflineCutoff = Mathf.Max(0.5f, maxOfflineCutoff);
            float timer = 0f;
            while (timer < duration)
            {
                float relativeTime = timer / duration;
                float animationCurveValue = coinCountAnimationCurve.Evaluate(relativeTime);

                if (relativeTime < maxOfflineCutoff)
                {
                    // This rise is linear, not curve-driven; at relativeTime 0.25 with a cutoff of
                    // 0.5, half the base amount is shown.
                    coinGenerationCurrentlyShownValue = coinGenerationBaseValue * relativeTime / maxOfflineCutoff;
                    UpdateCoinCountTexts();

                    coinBagSlider.value = relativeTime / maxOfflineCutoff;
                }
                else
                {
                    coinGenerationCurrentlyShownValue = coinGenerationBaseValue;
                    UpdateCoinCountTexts();

                    coinBagSlider.value = 1f;
                    maxOfflineHoursText.gameObject.SetActiveChecked(true);
                    bool canShowUpgradePrompt = !hasVipCoinBonus && !hasVipFriendCoinBonus;
                    coinBagUpgradePrompt.gameObject.SetActiveChecked(canShowUpgradePrompt);

                    // Runs again on every frame past the cutoff, together with the notices above.
                    coinEffect.DisableCoins();
                }

                double seconds = offlineSeconds * (1f - animationCurveValue);
                TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
                UpdateTimeSpanText(timeSpan);

                timer += Time.deltaTime;
                yield return null;
            }

            coinBagSlider.value = 1f;
            UpdateTimeSpanText(new TimeSpan());
            coinGenerationCurrentlyShownValue = coinGenerationBaseValue;
            UpdateCoinCountTexts();
        }

        public void AnimationStartCountingUpToBoostedValue(float duration)
        {
            // Timeline call that counts from the base amount to the artifact-boosted amount,
            // showing the artifact contribution being added.
            StartCoroutine(CountUpToValue(duration, coinGenerationBaseValue, coinGenerationFinal));
        }

        /// <summary>
        /// Interpolates along the animation curve from start to end and sets end exactly once time
        /// runs out. DoubleReward also uses it, with a one-second duration.
        /// </summary>
        private IEnumerator CountUpToValue(float duration, double start, double end)
        {
            float timer = 0f;
            while (timer < duration)
            {
                coinGenerationCurrentlyShownValue = start + ((end - start) * coinCountAnimationCurve.Evaluate(timer / duration));
                UpdateCoinCountTexts();

                timer += Time.deltaTime;
                yield return null;
            }
            coinGenerationCurrentlyShownValue = end;
            UpdateCoinCountTexts();
        }
    }
}
