/*
 * Tracks how many rewarded ads were watched on the current local calendar day, capped at
 * MAX_ADS_PER_DAY, and persists that under a fixed save key. Every query first calls
 * RefreshAdCounterToToday, which zeroes the count and saves when the stored date is not today.
 * TryConsumeAd changes the fields in memory only; they reach storage through Save.
 */
using UnityEngine;
using System;

namespace Game
{
    [Serializer.PersistClass]
    public class AdsInventory : SaveBase
    {
        private static readonly string saveID = "AdsInventory";
        public static readonly int MAX_ADS_PER_DAY = 8;
        public static readonly int MAX_SHOWN_ADS_LEFT = 3;

        public int adsWatchedOnDay;
        public DateTime latestWatchDayTime;

        /// <summary>
        /// Parameterless form with a dummy serializer and no real storage. Load reads instances of
        /// this class back through saveSerializer.Get.
        /// </summary>
        public AdsInventory() : base(null, isPlainData: true, hasDummySerializer: true)
        {
            Init();
        }

        public AdsInventory(Serializer saveSerializer, bool isPlainData) : base(saveSerializer, isPlainData)
        {
            Init();
        }

        #region Methods

        private void Init()
        {
            adsWatchedOnDay = 0;
            latestWatchDayTime = DateTime.MinValue;
        }

        private void Init(AdsInventory s)
        {
            if (s != null) {
                this.adsWatchedOnDay = s.adsWatchedOnDay;
                // ToLocalTime moves the stored time to local time, so that its Date is compared
                // with the local DateTime.Now. A value with Unspecified kind is treated as UTC.
                this.latestWatchDayTime = s.latestWatchDayTime.ToLocalTime();
                RefreshAdCounterToToday();
            }
            else {
                Init();
            }
        }

        private void RefreshAdCounterToToday()
        {
            DateTime now = DateTime.Now;
            // Compares calendar dates only. Any other day, including an earlier one after a clock
            // change, resets the count to 0 and saves immediately.
            if (DateTime.Compare(this.latestWatchDayTime.Date, now.Date) != 0) {
                this.latestWatchDayTime = now;
                this.adsWatchedOnDay = 0;
                Save();
            }
        }

        public bool TryConsumeAd()
        {
            RefreshAdCounterToToday();
            if (HasAdInDailyStock()) {
                latestWatchDayTime = DateTime.Now;
                adsWatchedOnDay++;
                return true;
            }
            return false;
         }

        public bool HasAdInDailyStock()
        {
            RefreshAdCounterToToday();
            return adsWatchedOnDay < MAX_ADS_PER_DAY;
        }

        public int GetAdsLeft()
        {
            RefreshAdCounterToToday();
            // Max keeps the result from going below 0 if the stored count exceeds the daily limit.
            return Mathf.Max(0, MAX_ADS_PER_DAY - adsWatchedOnDay);
        }

        public bool ShouldShowAdsLeft()
        {
            // With a limit of 8 and a threshold of 3, this becomes true once 5 ads have been
            // watched that day.
            return GetAdsLeft() <= MAX_SHOWN_ADS_LEFT;
        }

        #endregion

        #region SaveObject members

        public override void Save()
        {
            saveSerializer.Set(saveID, this);
        }

        public override void Load()
        {
            AdsInventory s = saveSerializer.Get(saveID, (AdsInventory)null);

            Init(s);
        }

        public override void Reset()
        {
            saveSerializer.Delete<AdsInventory>(saveID);
            Init();
        }

        #endregion
    }
}
