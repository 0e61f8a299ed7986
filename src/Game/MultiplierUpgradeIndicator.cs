/*
 * Plays a "Show" animation with a short text whenever a hero skill or the tap skill is upgraded,
 * and unlocks the multiplier info feature each time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class MultiplierUpgradeIndicator : MonoBehaviour
{
	public Text text;
	public Animator animator;

	private void OnEnable()
	{
		Hero.onSkillUpgrade += OnSkillUpgrade;
		TapSkill.onSkillUpgrade += OnTapSkillUpgrade;
	}

	private void OnDisable()
	{
		Hero.onSkillUpgrade -= OnSkillUpgrade;
		TapSkill.onSkillUpgrade -= OnTapSkillUpgrade;
	}

	private void OnSkillUpgrade(Hero hero)
	{
		// Stats are read at SkillLevel - 1, so a hero at level 3 reads entry 2; the Empty id check
		// below skips heroes with no entry.
		AbilityStats heroAbilityStats = hero.Type.GetSkillUpgradeStats(hero.SkillLevel - 1); 

		// Some heros don't have any skill upgrade stats. So keep in mind.
		if(heroAbilityStats.id != AbilityId.Empty)
		{
			string heroName = hero.Type.Stats.GetLocalizedName().ToUpper();
			// The shown multiplier is the additive effect plus one, so an effect of 0.5 reads as
			// 1.5.
			string upgradeText = heroAbilityStats.GetFormattedShortDescriptionWithEffect(heroAbilityStats.additiveEffect+1.0f, PowerColor.Red, heroName); 
			OnUpgrade(upgradeText);
		}
	}

	private void OnTapSkillUpgrade()
	{
		LocalPlayer.data.features.UnlockFeature(FeatureId.MultiplierInfo);

		// The tap effect is also read at SkillLevel - 1 and formatted as, for example, X2.
		string upgradeText = string.Format("SLAP POWER X{0}", LocalPlayer.data.attacks.tapSkill.GetSkillUpgradeEffect(LocalPlayer.data.attacks.tapSkill.SkillLevel - 1));
		OnUpgrade(upgradeText);
	}

	private void OnUpgrade(string upgradeText)
	{
		LocalPlayer.data.features.UnlockFeature(FeatureId.MultiplierInfo);

		animator.SetTrigger("Show");
		text.text = upgradeText;
	}
}
}
