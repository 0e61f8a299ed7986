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

		private PowerColor powerColor;

		private ArkPower arkPower;

		private AbilityId abilityId;

		private void Awake()
		{
			// The color is read once. arkPower stays the one found here, while RefreshAbilityId
			// later updates only abilityId and the icon.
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
			// Both are evaluated every frame before combining, so the skill items keep updating
			// even when the price part already shows content.
			bool flag = UpdatePriceElements();
			bool flag2 = UpdateSkillActivationItems();
			bool flag3 = flag || flag2;
			contentRoot.SetActiveChecked(flag3);
		}

		private bool UpdatePriceElements(bool forceRefresh = false)
		{
			Hero activeHero = heroSlot.GetActiveHero();
			double num = 0.0;
			double coins = LocalPlayer.data.funds.coins.Get();
			bool flag = false;
			bool flag2 = false;
			bool flag3 = activeHero != null;
			if (flag3)
			{
				num = activeHero.levelData.UpgradeCost;
				flag2 = activeHero.CanUpgradeLevel();
				flag = activeHero.IsEvolutionUpgradeNext();
			}
			// At most one price UI is visible: the evolve price when the next upgrade is an
			// evolution.
			bool flag4 = flag2 && !flag;
			bool flag5 = flag2 && flag;
			slotPriceUI.gameObject.SetActiveChecked(flag4);
			slotEvolvePriceUI.gameObject.SetActiveChecked(flag5);
			// The chosen UI is fed even when hidden. With no hero the cost passed is 0.
			if (!flag)
			{
				slotPriceUI.SetContent(num, coins, flag3, forceRefresh);
			}
			else
			{
				slotEvolvePriceUI.SetContent(num, coins, flag3, forceRefresh);
			}
			return flag3;
		}

		private bool UpdateSkillActivationItems()
		{
			Hero activeHero = heroSlot.GetActiveHero();
			// Skill items need an owned power and a hero in the active team.
			bool flag = arkPower != null && arkPower.IsOwned && activeHero != null && activeHero.IsInActiveTeam;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			TimeSpan remainingTime = TimeSpan.Zero;
			ActiveAbility.ActivationState activationState = ActiveAbility.ActivationState.Cooldown;
			if (flag)
			{
				ActiveAbility activeAbility = LocalPlayer.data.abilityAccumulator.GetActiveAbility(abilityId);
				if (activeAbility != null)
				{
					activationState = activeAbility.GetState(out remainingTime);
					flag2 = (activationState == ActiveAbility.ActivationState.Usable);
					flag3 = (activationState == ActiveAbility.ActivationState.Active);
					flag4 = (activationState == ActiveAbility.ActivationState.Cooldown);
				}
			}
			// Animator parameters are set only once the animator is initialized.
			if (skillButtonAnimator.isInitialized)
			{
				skillButtonAnimator.SetBool("IsOn", flag2);
				skillButtonAnimator.SetBool("CanHide", flag4);
			}
			heroSlot.extraVisualOffset = GetSkillButtonOffset();
			float dragUpPhase = heroSlot.dragUpPhase;
			// Shown while pressed or dragged up by at least 0.01, and hidden while the ability is
			// active.
			bool flag5 = flag && (heroSlot.isBeingPressed || dragUpPhase >= 0.01f) && !flag3;
			skillActivationVisualRoot.SetActiveChecked(flag5);
			if (flag5)
			{
				float num = 0.35f;
				// When usable, alpha follows the drag from 0.35 to 1, so phase 0.5 gives 0.675.
				// Otherwise it stays at 0.35.
				float b = (!flag2) ? num : Mathf.Lerp(num, 1f, Mathf.Clamp01(dragUpPhase));
				if (b != skillActivationCanvasGroup.alpha)
				{
					skillActivationCanvasGroup.alpha = b;
				}
			}
			skillTimerRoot.SetActiveChecked(flag4);
			if (flag4)
			{
				string text = StringUtils.FormatTimerText(remainingTime);
				if (text != skillTimerText.text)
				{
					skillTimerText.text = text;
				}
			}
			return flag;
		}

		private void OnHeroLevelDataRecalculated(Hero hero)
		{
			// Any hero's recalculation forces a refresh, because the hero argument isn't checked.
			bool forceRefresh = true;
			UpdatePriceElements(forceRefresh);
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
			// With no power for this color, the previous ability and icon are kept.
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
