/*
 * Fills the upgrade section of a map-location popup from two upgrade-level records: the current
 * one and the next one. Subclasses call UpdateUpgradeComponent. It switches between the upgrade
 * frame and the fully upgraded frame, writes the header and cost, and shows either an interval
 * change or a value change. The cost icon comes from the local player's funds, looked up by the
 * next level's currency.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace Game
{
    public abstract class BaseMapLocationPopup : PopupBase
    {
        public Text upgradeHeaderText;
        public Text upgradeCostText;
        public Text upgradeEffectTimeText;
        public Text upgradeEffectValueText;
        public GameObject UpgradeFrame;
        public GameObject FullyUpgradedFrame;
        public GameObject valueChangeComponent;
        public GameObject timeChangeComponent;
        public Image upgradeCostResource;

        /// <summary>
        /// Does nothing when no header text is assigned. The localized string receives nextLevel as
        /// its format argument.
        /// </summary>
        protected void UpdateUpgradeText(int nextLevel)
        {
            if (upgradeHeaderText != null)
            {
                upgradeHeaderText.text = Localization.Get("ID_LOCATION_POPUP_UPGRADE", nextLevel);
            }
        }

        /// <summary>
        /// A null next level means no further upgrade: the cost text is cleared and only the fully
        /// upgraded frame shows. Otherwise currentLevel is dereferenced, so it must not be null.
        /// </summary>
        protected void UpdateUpgradeComponent(MapLocationUpgradeStats.UpgradeLevel currentLevel, MapLocationUpgradeStats.UpgradeLevel nextUpgradeLevel, string valueChangePrefix = "+", string valueChangePostfix = "")
        {
            if (nextUpgradeLevel != null)
            {
                this.UpgradeFrame.gameObject.SetActive(true);
                this.FullyUpgradedFrame.gameObject.SetActive(false);
                this.UpdateUpgradeText(nextUpgradeLevel.Level + 1);
                this.UpdateUpgradeCost(nextUpgradeLevel);

                // This is the next interval minus the current one, in minutes. A nonzero interval
                // change takes precedence, so the time component is shown even when Value also
                // differs.
                var maxUpgradeTime = nextUpgradeLevel.OperateIntervalMinutes - currentLevel.OperateIntervalMinutes;
                if (maxUpgradeTime != 0)
                {
                    this.upgradeEffectTimeText.text = StringUtils.FormatDisplayTimeText(TimeSpan.FromMinutes(maxUpgradeTime));
                    this.valueChangeComponent.SetActive(false);
                    this.timeChangeComponent.SetActive(true);
                }
                else
                {
                    var valueUpgradeAmount = nextUpgradeLevel.Value - currentLevel.Value;
                    // Example: current Value 5, next Value 8 and the default prefix give "+3".
                    // When both differences are zero, neither component is toggled and both keep
                    // their earlier state.
                    if (valueUpgradeAmount != 0)
                    {
                        this.upgradeEffectValueText.text = valueChangePrefix + valueUpgradeAmount + valueChangePostfix;
                        this.valueChangeComponent.SetActive(true);
                        this.timeChangeComponent.SetActive(false);
                    }
                }
            }
            else
            {
                this.upgradeCostText.text = string.Empty;
                this.UpgradeFrame.gameObject.SetActive(false);
                this.FullyUpgradedFrame.gameObject.SetActive(true);
            }
        }

        private void UpdateUpgradeCost(MapLocationUpgradeStats.UpgradeLevel nextUpgrade)
        {
            this.upgradeCostText.text = nextUpgrade.UpgradeCost.ToString();
            // The icon is optional; without it only the cost number is written.
            if (upgradeCostResource)
            {
                var currencyType = LocalPlayer.data.funds.GetCurrencyByType(nextUpgrade.UpgradeCostCurrency);
                this.upgradeCostResource.sprite = currencyType.GetIconSprite();
            }

        }

        protected override void Close(bool success)
        {
            base.Close(success);
        }
    }
}
