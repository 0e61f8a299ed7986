/*
 * Debug row for one subscription id. Every frame it shows the id, the stored UTC expiry, and
 * either the time left until then by the best available server UTC time or "EXPIRED". CheatTime
 * passes a minute delta for this id to Cheats.CheatSubscriptionTimeMinutes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using Seriously.Framework;

namespace Game
{
    public class SubscriptionCheatCell : MonoBehaviour
    {
        public SubscriptionId id;
        public Text idText;
        public Text expiryText;
        public Text expiryTimeDiffText;

        void OnEnable()
        {
            // Set on enable so the id is shown before the first Update.
            idText.text = id.ToString();
        }

        void Update()
        {
            idText.text = id.ToString();
            DateTime utcNow = Seriously.Framework.ServerTime.GetBestUtc();
            DateTime expiryTimeUtc = LocalPlayer.data.subscriptions.GetSubscriptionExpiryUTC(id);

            expiryText.text = expiryTimeUtc.ToString();
            // An expiry equal to the current time already counts as expired.
            expiryTimeDiffText.text = (expiryTimeUtc > utcNow) ? StringUtils.FormatTimerText(expiryTimeUtc.Subtract(utcNow)) : "EXPIRED";
        }

        public void CheatTime(int deltaMinutes)
        {
            Cheats.CheatSubscriptionTimeMinutes(id, deltaMinutes);
        }
    }

}
