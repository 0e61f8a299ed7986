/*
 * A Unity UI cell that shows one ark power: its icon and color background, its name and stats or
 * an unlock message, and which of the buy, upgrade and activate buttons or the active-power
 * indicator is visible. Spawn creates the cell from a prefab under a parent and calls Init, which
 * stores the power and its color and then refreshes. RefreshContent reads the current state from
 * LocalPlayer.data every time it runs. It runs on enable, whenever any inventory item is added,
 * and after the buy or upgrade button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{

	public class ArkPowerUICell : MonoBehaviour
	{

		public Button buyButton;
		public Button upgradeButton;
		public Button activateButton;

		public Text nameText;
		public Text statsText;
		public Text unlockRequirementText;
		public Text buyButtonText;
		public Text upgradeButtonText;

		public Image powerIconImage;
		public Image powerIconBgImage;
		public CanvasGroup powerIconCanvasGroup;
		public Image cellTintImage;

		public GameObject activePowerIndicatorObject; //Assigned through editor

		public Sprite purpleBgSprite;
		public Sprite redBgSprite;
		public Sprite greenBgSprite;
		public Sprite blueBgSprite;
		public Sprite yellowBgSprite;

		public ArkPower arkPower { get; private set; }
		public PowerColor powerColor { get; private set; }

		/// <summary>
		/// The cell is created at the parent's position and then reparented with worldPositionStays
		/// false, and its localPosition is set to zero, so it starts at the parent's origin. The
		/// container then overrides the anchored position. The prefab must carry an ArkPowerUICell
		/// component, or GetComponent returns null and Init throws.
		/// </summary>
		public static ArkPowerUICell Spawn (GameObject cellPrefab, PowerColor powerColor, ArkPower arkPower, Transform parent)
		{
			GameObject spawnedObject = (GameObject)GameObject.Instantiate (cellPrefab, parent.position, Quaternion.identity);
			spawnedObject.transform.SetParent (parent, false);
			spawnedObject.transform.localPosition = Vector3.zero;

			var arkPowerUiCell = spawnedObject.GetComponent<ArkPowerUICell> ();
			arkPowerUiCell.Init (powerColor, arkPower);
			return arkPowerUiCell;
		}

		void Init (PowerColor powerColor, ArkPower arkPower)
		{
			this.arkPower = arkPower;
			this.powerColor = powerColor;

			RefreshContent ();
		}

		/// <summary>
		/// Unity calls OnEnable during Instantiate for an active prefab, before Spawn reaches Init,
		/// so this first refresh sees a null arkPower and returns early.
		/// </summary>
		void OnEnable ()
		{
			Items.onItemAdded += OnItemAdded;
			RefreshContent ();
		}

		/// <summary>
		/// Unsubscribes from the static event so disabled cells are not refreshed for item
		/// additions.
		/// </summary>
		void OnDisable ()
		{
			Items.onItemAdded -= OnItemAdded;
		}

        void OnItemAdded(InventoryItem item, double amount, bool isFirstOfType) {
			RefreshContent();
        }

        public void RefreshContent ()
		{
            if (this.arkPower == null)
                return;

            var arkPowers = LocalPlayer.data.arkPowers;
			Debug.Log ("Refreshing Content for: " + this.arkPower.PowerId);

			// A power with Level above zero counts as unlockable no matter what IsPowerUnlockable
			// says. This reduces the cell to three states: locked and not unlockable, unlockable
			// but not bought, and unlocked.
			bool isUnlockable = arkPowers.IsPowerUnlockable (this.arkPower);
			bool isUnlocked = this.arkPower.Level > 0;

			if (isUnlocked)
				isUnlockable = true;

			var stats = this.arkPower.Stats;

			powerIconImage.sprite = stats.sprite;

			var abilityId = stats.ability;
			var abilityStats = AbilityList.Current.GetStats (abilityId);
			var abilityAccumulator = LocalPlayer.data.abilityAccumulator;
			var activeAbility = abilityAccumulator.GetActiveAbility (abilityId);
			// The owner count of the ability is passed into both description formatters below.
			int abilityOwnerCount = activeAbility.ownerCount;

			if (isUnlockable) {
				if (isUnlocked) {
					//Text
					nameText.text = abilityStats.GetFormattedShortDescription (abilityOwnerCount, stats.powerColor, string.Empty) + " " + arkPower.Level;
					statsText.text = abilityStats.GetFormattedDescription (abilityOwnerCount, stats.powerColor, string.Empty);
				} else {
					unlockRequirementText.text = Localization.Get ("ID_ARK_POWER_UNLOCK");
				}

				statsText.gameObject.SetActiveChecked (isUnlocked);
            } else {
                unlockRequirementText.text = string.Empty;
            }
			// Either the name and stats are shown, or the unlock requirement text is shown, never
			// both. The name and stats appear only for unlocked powers.
			nameText.gameObject.SetActiveChecked (isUnlockable && isUnlocked);
			statsText.gameObject.SetActiveChecked (isUnlockable && isUnlocked);
			unlockRequirementText.gameObject.SetActiveChecked (!isUnlockable || !isUnlocked);

            //Bg
            powerIconBgImage.sprite = GetBgSprite(powerColor);

			// Icons of powers that are not yet unlocked are drawn at half opacity.
			powerIconCanvasGroup.alpha = isUnlocked ? 1f : 0.5f;

			upgradeButtonText.text = Big.FormatShort (arkPower.GetUpgradeCost ());

			bool isActivePower = arkPowers.IsPowerSelected (arkPower.PowerId);
			bool canUpgrade = arkPower.CanUpgrade ();
			// Buy shows only for an unlockable power that has not been bought. Activate shows for
			// an unlocked power that is not selected. Upgrade and the indicator show only on the
			// selected power, and upgrade also needs CanUpgrade. Example: unlocked, selected, and
			// CanUpgrade false shows only the indicator.
			buyButton.gameObject.SetActiveChecked (isUnlockable && !isUnlocked);
			upgradeButton.gameObject.SetActiveChecked (isUnlockable && isUnlocked && isActivePower && canUpgrade);
			activateButton.gameObject.SetActiveChecked (isUnlockable && isUnlocked && !isActivePower);
			activePowerIndicatorObject.SetActiveChecked (isUnlockable && isUnlocked && isActivePower);

			Funds funds = LocalPlayer.data.funds;
			buyButton.interactable = true;
			// The upgrade button can be visible but non-interactable when the coins cannot cover
			// the upgrade cost.
			upgradeButton.interactable = funds.coins.CanAfford (arkPower.GetUpgradeCost ());

			//Cell tint
			float targetTintAlpha = cellTintImage.color.a;
			// Keeps the tint alpha already on the image and replaces only its RGB with the power
			// color from HeroSettings.
			Color targetTintColor = HeroSettings.Instance ().GetPowerColor (stats.powerColor);
			targetTintColor.a = targetTintAlpha;
			cellTintImage.color = targetTintColor;
		}

		public void OnBuyButtonPressed ()
		{
			LocalPlayer.data.arkPowers.Buy (arkPower);
			RefreshContent ();
		}

		public void OnUpgradeButtonPressed ()
		{
			LocalPlayer.data.arkPowers.Upgrade (arkPower, true);
			RefreshContent ();
		}

		public void OnActivateButtonPressed ()
		{
			// This handler does not refresh the cell itself; the container refreshes every cell
			// when ArkPowers.onPowerSelectionChanged fires.
			LocalPlayer.data.arkPowers.SelectPower (arkPower.PowerId);
		}

        /// <summary>
        /// Maps the power color to its serialized background sprite. A color not listed here
        /// returns null, which leaves the background with no sprite.
        /// </summary>
        private Sprite GetBgSprite(PowerColor powerColorId)
        {
            switch (powerColorId) {
				case PowerColor.Purple:
                    return purpleBgSprite;
                case PowerColor.Red:
                    return redBgSprite;
                case PowerColor.Green:
                    return greenBgSprite;
                case PowerColor.Blue:
                    return blueBgSprite;
                case PowerColor.Yellow:
					return yellowBgSprite;
                default:
                    return null;
			}
        }
    }
}
