/*
 * Describes one purchasable bundle as a serializable sheet row: its gacha content, purchase tiers,
 * timing, A/B group, texts and prefabs. Start and end timestamps are parsed lazily and cached.
 * Price comparisons read reference prices from the IAP settings. Availability combines the sheet
 * flag with the BundleAvailability checks.
 */
namespace Game {
    using System;
    using Seriously.Framework;
    using UnityEngine;

    [Serializable]
    public class BundleStats {
        public BundleId bundleId;
        public string bundleIdString;
        public bool available;
        public int maxActivationCount;
        public int maxPopupShowCount;
        public int priority;
        public GachaId gachaId;
        public bool useGachaTier;
        public int gachaTier;
        public int purchaseTierMin;
        public int purchaseTierMax;
        public int duration;
        public int durationBetweenActivations;
        public string startTimeStamp;
        public string endTimeStamp;
        public bool hasRequiredPurchase;
        public BundleId requiredPurchase;
        public string iapId;
        public string iapIdForValueReference;
        public string abTestingGroup;
        public string abTestingGroupBucket;
        public string name;
        public string popupHeader;
        public string tagline;
        public string valueProposition;
        public string valuePropositionSubtext;
        public string randomNote;
        public Sprite popupImage;
        public Sprite bundleImage;
        public BundleVisualizer popupPrefab;
        public BundleVisualizer shopCellPrefab;
        public BundleAvailability.BundleAvailabilityConditionId availabilityConditionId;

        public bool IsEventBundle {
            get { return availabilityConditionId == BundleAvailability.BundleAvailabilityConditionId.EventBundle; }
        }

        /// <summary>
        /// Parsed on first read and kept, so later changes to startTimeStamp are not picked up.
        /// </summary>
        DateTime? cachedStartTime;
        public bool HasStartTime {
            get { return !string.IsNullOrEmpty(this.startTimeStamp); }
        }

        public DateTime StartTime {
            get {
                if (!cachedStartTime.HasValue) {
                    // MinValue is the fallback handed to the parser, so a missing start behaves as
                    // long past.
                    cachedStartTime =  SetupTime(startTimeStamp, DateTime.MinValue);
                }
                return cachedStartTime.Value;
            }
        }

        DateTime? cachedEndTime;
        public bool HasEndTime {
            get { return !string.IsNullOrEmpty(this.endTimeStamp); }
        }

        public DateTime EndTime {
            get {
                if (!cachedEndTime.HasValue) {
                    // MaxValue as the fallback makes a missing end behave as never reached.
                    cachedEndTime = SetupTime(endTimeStamp, DateTime.MaxValue);
                }
                return cachedEndTime.Value;
            }
        }

        public GachaPrize[] GetContent() {
            return Gachas.GetAllPrizes(gachaId);
        }

        public bool IsAvailable() {
            // The sheet flag short-circuits before any player-state check runs.
            return available && BundleAvailability.IsBundleAvailable(this);
        }

        public string GetLocalizedBundleName() {
            return Localization.Get(name);
        }

        public string GetLocalizedBundleTagline() {
            return Localization.Get(tagline);
        }

        public string GetLocalizedBundlePopupHeader() {
            return Localization.Get(popupHeader);
        }

        public string GetLocalizedValuePropositionText() {
            // The format gets the relative value first and the percentage second.
            return Localization.Format(valueProposition, GetRelativeValue(), GetPriceDifferencePercentage());
        }

        public string GetLocalizedValuePropositionSubtext() {
            return Localization.Get(valuePropositionSubtext);
        }

        public bool HasPriceDifference {
            get {
                float referencePrice = UnityIAPInitializer.Instance().iapSettings.GetReferencePrice(iapIdForValueReference);
                float bundlePrice = UnityIAPInitializer.Instance().iapSettings.GetReferencePrice(iapId);

                // Prices within one cent of each other count as equal.
                return Mathf.Abs(referencePrice - bundlePrice) > 0.01f;
            }
        }

        public int GetPriceDifferencePercentage() {
            float referencePrice = UnityIAPInitializer.Instance().iapSettings.GetReferencePrice(iapIdForValueReference);
            float bundlePrice = UnityIAPInitializer.Instance().iapSettings.GetReferencePrice(iapId);

            // A zero reference price would divide by zero, so it reports no difference.
            if (referencePrice == 0.0f) {
                return 0;
            }

            float diff = 1 - (bundlePrice / referencePrice);

            float diffPercent = diff * 100.0f;
            // Rounds to the nearest multiple of 5. Example: reference 10.00 and bundle 3.99 give
            // 60.1 percent, then 12.02 fifths, rounded to 12, giving 60. A bundle priced above its
            // reference gives a negative value.
            diffPercent = 5 * Mathf.Round (diffPercent / 5f);
            return Mathf.RoundToInt(diffPercent);
        }

        public int GetRelativeValue() {
            int diffPercentRounded = GetPriceDifferencePercentage();

            // At 100 percent or more, the division below would divide by zero or go negative, so
            // it reports 1.
            if (diffPercentRounded >= 100) {
                return 1;
            }

            float relativeValueUncapped = 100.0f / (100 - (float)diffPercentRounded);
            // Example: 60 percent off gives 100 / 40 = 2.5, floored to 2; no discount gives 1.
            return Mathf.FloorToInt(relativeValueUncapped);
        }

        private DateTime SetupTime(string timeStamp, DateTime defaultValue) {
            return DateTimeExtensions.ParseDateTimeFromUnixTimeString(timeStamp, defaultValue);
        }
    }
}
