/*
 * Every frame, shows the tap skill's upgrade cost against the player's current coins; the buy
 * button calls the tap skill upgrade.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class TapSkillUpgradeUI : MonoBehaviour
{
    public SlotPriceUI slotPriceUI;

    void Update()
    {
        UpdatePriceElements();
    }

    void UpdatePriceElements()
    {
        double currentCoins = LocalPlayer.data.funds.coins.Get();
        double upgradePrice = LocalPlayer.data.attacks.tapSkill.GetUpgradeCost();
        slotPriceUI.SetContent(upgradePrice, currentCoins, true, false);
    }

    public void OnBuyButtonPressed()
    {
        LocalPlayer.data.attacks.UpgradeTapSkill();
    }
}
}
