/*
 * Shows a coin reward popup using the shared PopupBase spawn and close flow. Spawn locks the
 * display of the named yellow mite counter under this popup's scene name and pauses the ride
 * animation before loading the popup. InitContent shows the amount and icon of the current general
 * coin type. Every Close goes through ShowCoinExplosion, which unlocks the counter and plays an
 * explosion on it, and OnDisable resumes the ride animation. The lock and the unlock use the same
 * scene name as their key, so the two must stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class GachaRescuePopup : PopupBase
    {
        public ItemExplosion coinExplosionPrefab;

        public Text coinAmountText;
		public Image coinImage;

		private Content content;
		private CoinType coinType;

        public class Content : PopupBase.Content
        {
            public double coinCount;
            public bool wasBlitzed;
        }

        private static readonly string POPUP_SCENE_NAME = "GachaRescuePopup";

        public static void Spawn(Content content)
        {
            var coinCounter = NamedObject.GetNamedComponent<BaseItemCounter>("YellowMiteCounter");
            if (coinCounter != null)
            {
                coinCounter.LockDisplay(POPUP_SCENE_NAME);
            }

            StageLoader.Instance().PauseRideAnimation();
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;

            if(this.content != null)
            {
                // A blitzed rescue shows nothing but still closes as success, so Close still
                // unlocks the counter and plays the explosion.
                if( this.content.wasBlitzed ) {
                    Close( true );
                    return;
                }

                coinType = CoinData.Instance.GetCurrentGeneralCoinType();
				coinAmountText.text = coinType.FormatAmount(this.content.coinCount, true);
				coinImage.sprite = coinType.sprite;
            }
            else
            {
                Debug.LogError("Null content for GachaRescuePopup!");
                Close(false);
            }
        }

        protected override void OnDisable()
        {
            StageLoader.Instance().ResumeRideAnimation();
            base.OnDisable();
        }

        public void ShowCoinExplosion()
        {
            var coinCounter = NamedObject.GetNamedComponent<BaseItemCounter>("YellowMiteCounter");
            if(coinCounter != null)
            {
                coinCounter.UnlockDisplay(POPUP_SCENE_NAME);
                // The explosion is parented to the counter so it appears on it. The true flag
                // keeps its world position through the reparenting.
                var explosion = Instantiate<ItemExplosion>(coinExplosionPrefab);
                explosion.transform.SetParent(coinCounter.transform, true);
                explosion.Explode();
            }
        }

        public override void OnOkButtonPressed()
        {
            Close(true);
        }

        protected override void Close(bool success)
        {
            ShowCoinExplosion();
            base.Close(success);
        }
    }
}
