/*
 * Connects each color tab button to ChooseColorTab. That method sets the localized header, shows
 * that color's cells in the container and marks only the matching tab as selected. It raises the
 * static onColorTabSelected only when the chosen color differs from the previous one.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
    public class ArkPowersPanel : MonoBehaviour
    {
        public Text headerText;
        public ArkPowerUICellContainer arkPowerUICellContainer;
        public GameObject containerObject;
        public ArkPowersColorTabButton[] colorTabButtons;

        PowerColor selectedTabColor;

        public static System.Action<PowerColor> onColorTabSelected;

        void Awake ()
        {
            for (int i = 0; i < this.colorTabButtons.Length; i++) {
                // The color is copied into a local so each lambda captures its own value instead
                // of the shared loop variable.
                PowerColor color = colorTabButtons[i].powerColor;
                colorTabButtons [i].button.onClick.AddListener (() => {
                    this.ChooseColorTab(color);
                });
            }

            // Setting Green before the call means the initial Green choice does not raise
            // onColorTabSelected.
            this.selectedTabColor = PowerColor.Green;
            this.ChooseColorTab(PowerColor.Green);
        }

        void OnEnable() {
			containerObject.SetActiveChecked(true);
        }

		public void ChooseColorTab(PowerColor powerColor)
		{
            string colorName = StringUtils.GetLocalizedPowerColorName(powerColor);
            this.headerText.text = Localization.Get("ID_ARK_POWER_COLOR_TAB_HEADER", colorName);
			// If this runs before the container's Start, ShowColorCells does nothing;
			// SpawnStatsCells then shows Green on its own.
			this.arkPowerUICellContainer.ShowColorCells(powerColor);

			for (int i = 0; i < this.colorTabButtons.Length; i++) {
				bool shouldShow = powerColor == this.colorTabButtons [i].powerColor;
				this.colorTabButtons [i].SetSelected(shouldShow);
			}

            if (this.selectedTabColor != powerColor) {
                this.selectedTabColor = powerColor;

                if (ArkPowersPanel.onColorTabSelected != null)
                    ArkPowersPanel.onColorTabSelected(this.selectedTabColor);
            }
		}
    }
}
