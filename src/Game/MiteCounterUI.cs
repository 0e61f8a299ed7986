/*
 * Shows the player's coin count in short form, formatting it in Start and then every frame in
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class MiteCounterUI : MonoBehaviour
    {
        public Text miteCountText;

        private string shownMiteCount;

        private void Awake()
        {

        }

        private void Start()
        {
            UpdateTexts();
        }

        private void Update()
        {
            UpdateTexts();
        }

        private void UpdateTexts()
        {
            // The value is formatted and assigned every frame, even when it has not changed.
            shownMiteCount = Big.FormatShort(LocalPlayer.data.funds.coins.Get(), "0.00");
            miteCountText.text = shownMiteCount;
        }
    }
}
