/*
 * Big-number counter that shows the player's coin amount with the sprite and formatting of the
 * current coin type. It re-reads the coin type when enabled, when the visual coin switches and
 * after a journey reset. Each refresh snaps the counter to the real value.
 */
using UnityEngine.UI;

namespace Game
{
    public class BigNumCoinCounter : BigNumCounter
    {
        public Image coinImage;

        CoinType coinType;

        protected override void OnEnable()
        {
            RefreshCoinType();
            CoinCurrency.onVisualCoinSwitch += OnVisualCoinSwitch;
            GameMode.onJourneyResetDone += OnJourneyResetDone;
        }

        protected override void OnDisable()
        {
            CoinCurrency.onVisualCoinSwitch -= OnVisualCoinSwitch;
            GameMode.onJourneyResetDone -= OnJourneyResetDone;
            base.OnDisable();
        }

        void OnVisualCoinSwitch()
        {
            RefreshCoinType();
        }

        void OnJourneyResetDone(GameMode gameMode)
        {
            RefreshCoinType();
        }

        void RefreshCoinType()
        {
            coinType = LocalPlayer.data.funds.GetCoinType();
            coinImage.sprite = coinType.sprite;
            // The snap resets the cached string, so the amount is formatted again with the new
            // coin type right away.
            InstantlyUpdateCounter();
        }

        protected override string GetCounterValueString()
        {
            if (currentTweenedValue != lastBigValue)
            {
                // The formatted string is rebuilt only when the shown value changes; otherwise the
                // cached one is returned.
                lastBigString = coinType.FormatAmountWithDecimals(currentTweenedValue, true);
                lastBigValue = currentTweenedValue;
            }
            return lastBigString;
        }
    }
}
