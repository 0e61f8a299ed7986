/*
 * Refreshes a hero slot's purchase UI every frame. It shows either the upgrade price or the evolve
 * price, plus the state of the skill tied to the slot's power color. The content root is hidden
 * when the slot has no active hero and no skill can be shown. Awake caches the power color, its
 * power and the ability id. A SkillRescue event for the same color reloads the ability id and
 * icon, and a hero level recalculation forces a price refresh. The skill button animator, the
 * activation overlay and the cooldown timer all follow the ability's activation state, the slot's
 * press state and its drag phase.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class HeroPurchaseSlotUI : MonoBehaviour
	{
		public SlotPriceUI slotPriceUI;

		public SlotPriceUI slotEvolvePriceUI;

		public GameObject contentRoot;

		public HeroSlot heroSlot;

		public GameObject upgradeEffectPrefab;

		public GameObject skillAvailableVisualRoot;

		public Animator skillButtonAnimator;

		public Transform skillButtonOffsetTransform;

		public GameObject skillActivationVisualRoot;

		public CanvasGroup skillActivationCanvasGroup;

		public Image skillIconImage;

		public Text skillNameText;

		public GameObject skillTimerRoot;

		public Text skillTimerText;

		/// <summary>
		/// Cached once in Awake from heroSlot.
		/// </summary>
		private PowerColor powerColor;

		private ArkPower arkPower;

		private AbilityId abilityId;

		private void Awake()
		{
			powerColor = heroSlot.powerColor;
			arkPower = LocalPlayer.data.arkPowers.GetPowerForColor(powerColor);
			RefreshAbilityId();
		}

		private void OnEnable()
		{
			Hero.onLevelDataRecalculated += OnHeroLevelDataRecalculated;
			SkillRescue.onSkillRescued += OnSkillRescued;
			RefreshLocalizedTexts();
		}

		private void OnDisable()
		{
			Hero.onLevelDataRecalculated -= OnHeroLevelDataRecalculated;
			SkillRescue.onSkillRescued -= OnSkillRescued;
		}

		private void RefreshLocalizedTexts()
		{
			if (arkPower != null)
			{
				skillNameText.text = arkPower.Stats.GetLocalizedName();
			}
		}

		private void OnLocalizationLanguageChanged()
		{
			RefreshLocalizedTexts();
		}

		private void Update()
		{
			// Both calls run every frame, with no short-circuit, because each also updates its own
			// elements.
			bool hasHero = UpdatePriceElements();
			bool hasSkillItems = UpdateSkillActivationItems();
			bool showContent = hasHero || hasSkillItems;
			contentRoot.SetActiveChecked(showContent);
		}

		private bool UpdatePriceElements(bool forceRefresh = false)
		{
			Hero activeHero = heroSlot.GetActiveHero();
			double upgradeCost = 0.0;
			double coins = LocalPlayer.data.funds.coins.Get();
			bool isEvolutionNext = false;
			bool canUpgrade = false;
			bool hasHero = activeHero != null;
			if (hasHero)
			{
				upgradeCost = activeHero.levelData.UpgradeCost;
				canUpgrade = activeHero.CanUpgradeLevel();
				isEvolutionNext = activeHero.IsEvolutionUpgradeNext();
			}
			// With no hero, canUpgrade stays false, so both prices are hidden; slotPriceUI still
			// receives a zero cost with hasHero false.
			bool showPrice = canUpgrade && !isEvolutionNext;
			bool showEvolvePrice = canUpgrade && isEvolutionNext;
			slotPriceUI.gameObject.SetActiveChecked(showPrice);
			slotEvolvePriceUI.gameObject.SetActiveChecked(showEvolvePrice);
			if (!isEvolutionNext)
			{
				slotPriceUI.SetContent(upgradeCost, coins, hasHero, forceRefresh);
			}
			else
			{
				slotEvolvePriceUI.SetContent(upgradeCost, coins, hasHero, forceRefresh);
			}
			return hasHero;
		}

		private bool UpdateSkillActivationItems()
		{
			Hero activeHero = heroSlot.GetActiveHero();
			// The skill shows only for an owned power whose slot hero is in the active team.
			bool canShowSkill = arkPower != null && arkPower.IsOwned && activeHero != null && activeHero.IsInActiveTeam;
			bool isUsable = false;
			bool isActive = false;
			bool isOnCooldown = false;
			TimeSpan remainingTime = TimeSpan.Zero;
			ActiveAbility.ActivationState activationState = ActiveAbility.ActivationState.Cooldown;
			if (canShowSkill)
			{
				ActiveAbility activeAbility = LocalPlayer.data.abilityAccumulator.GetActiveAbility(abilityId);
				if (activeAbility != null)
				{
					activationState = activeAbility.GetState(out remainingTime);
					isUsable = (activationState == ActiveAbility.ActivationState.Usable);
					isActive = (activationState == ActiveAbility.ActivationState.Active);
					isOnCooldown = (activationState == ActiveAbility.ActivationState.Cooldown);
				}
			}
			// Bools are set only once the animator is initialized.
			if (skillButtonAnimator.isInitialized)
			{
				skillButtonAnimator.SetBool("IsOn", isUsable);
				skillButtonAnimator.SetBool("CanHide", isOnCooldown);
			}
			// Passes the skill button's world offset from its parent to the slot each frame.
			heroSlot.extraVisualOffset = GetSkillButtonOffset();
			float dragUpPhase = heroSlot.dragUpPhase;
			// Shown while pressed or dragged up by at least 0.01, and hidden while the ability is
			// active.
			bool showActivationVisual = canShowSkill && (heroSlot.isBeingPressed || dragUpPhase >= 0.01f) && !isActive;
			skillActivationVisualRoot.SetActiveChecked(showActivationVisual);
			if (showActivationVisual)
			{
				float minAlpha = 0.35f;
				// Example: usable with dragUpPhase 0.5 gives Lerp(0.35, 1, 0.5) = 0.675; when not
				// usable the alpha stays 0.35.
				float alpha = (!isUsable) ? minAlpha : Mathf.Lerp(minAlpha, 1f, Mathf.Clamp01(dragUpPhase));
				// Assigns only on change, as with the timer text below.
				if (alpha != skillActivationCanvasGroup.alpha)
				{
					skillActivationCanvasGroup.alpha = alpha;
				}
			}
			skillTimerRoot.SetActiveChecked(isOnCooldown);
			if (isOnCooldown)
			{
				string timerText = StringUtils.FormatTimerText(remainingTime);
				if (timerText != skillTimerText.text)
				{
					skillTimerText.text = timerText;
				}
			}
			return canShowSkill;
		}

		private void OnHeroLevelDataRecalculated(Hero hero)
		{
			// Forces the price widgets to refresh even when their values look unchanged.
			UpdatePriceElements(forceRefresh: true);
		}

		private void OnSkillRescued(SkillRescue.RescueEventData eventData)
		{
			if (eventData.arkPower.powerColor == powerColor)
			{
				RefreshAbilityId();
			}
		}

		private void RefreshAbilityId()
		{
			ArkPower powerForColor = LocalPlayer.data.arkPowers.GetPowerForColor(powerColor);
			// With no power for this color, the previous ability id and icon are kept.
			if (powerForColor != null)
			{
				abilityId = powerForColor.Stats.ability;
				skillIconImage.sprite = powerForColor.Stats.sprite;
			}
		}

		private Vector3 GetSkillButtonOffset()
		{
			return skillButtonOffsetTransform.position - skillButtonOffsetTransform.parent.position;
		}

		public void OnBuyButtonPressed()
		{
			heroSlot.DoClick();
		}
	}
}
