/*
 * Rewrites the mite counter every frame with the local player's coin amount, in short format with
 * two decimals.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class ResourceUI : MonoBehaviour
    {
        public Text miteCountText;
        private string shownMiteCount;
        private void Start()
        {
            UpdateResourceTexts();
        }

        private void Update()
        {
            UpdateResourceTexts();
        }

        private void UpdateResourceTexts()
        {
            shownMiteCount = Big.FormatShort(LocalPlayer.data.funds.coins.Get(), "0.00");
            miteCountText.text = shownMiteCount;
        }
    }
}
