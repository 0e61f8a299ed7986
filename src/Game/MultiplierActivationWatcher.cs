/*
 * Turns hero level-ups, hero skill upgrades and tap skill upgrades into multiplier banners,
 * listening only while the component is enabled. Skill upgrades always show an unlock banner. A
 * hero level-up shows a "levels to go" tease only within four levels of the next skill unlock, and
 * only if a minute has passed since the last banner. The last show time is static, so every
 * watcher instance shares one cooldown.
 */
using System;
using UnityEngine;

namespace Game {
	public class MultiplierActivationWatcher : MonoBehaviour {
		static readonly TimeSpan teaseCooldown = new TimeSpan(0, 1, 0);
		static DateTime lastBannerShowTime = DateTime.MinValue;
		
		void OnEnable() {
			Hero.onUpgradeLevel += OnHeroUpgrade;
			Hero.onSkillUpgrade += OnSkillUpgrade;
			TapSkill.onSkillUpgrade += OnTapSkillUpgrade;
		}

		void OnDisable() {
			Hero.onUpgradeLevel -= OnHeroUpgrade;
			Hero.onSkillUpgrade -= OnSkillUpgrade;
			TapSkill.onSkillUpgrade -= OnTapSkillUpgrade;
		}

		void OnHeroUpgrade(Hero hero, int upgradeCount) {
			var previousSkillLevelLevel = hero.GetSkillUpgradeLinearLevel();
			var nextSkillLevelLevel = hero.GetNextSkillUpgradeLinearLevel();

			// False when the hero's linear level equals the level of the current skill upgrade,
			// and then no tease is shown.
			var hasSkillLevelChanged = previousSkillLevelLevel != hero.LinearLevel;

			if (!hasSkillLevelChanged) {
				//No skill level up, no notification required
				return;
			}

			// Teases only in the last four levels: with the next skill at 50, level 45 returns
			// here since 45 < 46, while level 46 gives levelsToGo 4.
			if (hero.LinearLevel < nextSkillLevelLevel - 4) {
				//It's too earlier the next skill level up, the banner would not help to motivate the player
				return; 
			}

			var levelsToGo = nextSkillLevelLevel - hero.LinearLevel;
			SpawnTeaseBannerIfPossible(null, GetHeroSkillDescription(hero, hero.SkillLevel), GetLevelsToGoText(levelsToGo));
		}

		string GetHeroSkillDescription(Hero hero, int skillLevel) {
			var heroName = hero.Type.Stats.GetLocalizedName().ToUpper();
			var skillStats = hero.Type.GetSkillUpgradeStats(skillLevel);
			// The effect is shown as additiveEffect + 1, so an additive 0.5 is displayed as 1.5.
			return skillStats.GetFormattedShortDescriptionWithEffect(skillStats.additiveEffect + 1f, PowerColor.Red, heroName);
		}

		string GetLevelsToGoText(int levelsToGo) {
			// Exactly one level left picks the singular key; every other count picks the plural
			// one.
			var textKey = levelsToGo == 1 ? "ID_MULTIPLIERS_BANNER_TEASE_SINGLE" : "ID_MULTIPLIERS_BANNER_TEASE_PLURAL";
			return Localization.Format(textKey, levelsToGo);
		}

		void OnSkillUpgrade(Hero hero) {
			var descriptionText = GetHeroSkillDescription(hero, hero.SkillLevel - 1);
			
			SpawnBanner(null, Localization.Get("ID_MULTIPLIERS_BANNER_UNLOCK_HEADER"), descriptionText);
		}

		void OnTapSkillUpgrade() {
			var descriptionText = Localization.Get("ID_MULTIPLIERS_SLAP_POWER",
				LocalPlayer.data.attacks.tapSkill.GetSkillUpgradeEffect(LocalPlayer.data.attacks.tapSkill.SkillLevel -1)
			);

			SpawnBanner(null, Localization.Get("ID_MULTIPLIERS_BANNER_UNLOCK_HEADER"), descriptionText);
		}

		void SpawnTeaseBannerIfPossible(Sprite icon, string text, string teaseText) {
			var timeSinceLastBanner = DateTime.UtcNow - lastBannerShowTime;
			// Starting from DateTime.MinValue lets the first tease pass. Only teases are gated
			// here; unlock banners go straight to SpawnBanner.
			if (timeSinceLastBanner >= teaseCooldown) {
				SpawnBanner(icon, text, teaseText);
			}
		}
		
		void SpawnBanner(Sprite icon, string text, string teaseText) {
			// Stamping every banner, unlock banners included, also holds back teases for a minute
			// after an unlock.
			lastBannerShowTime = DateTime.UtcNow;
			MultiplierBanner.Spawn(new MultiplierBanner.Content(icon, text, teaseText));
		}
	}
}
