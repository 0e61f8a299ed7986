using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The battle's place for the team's hero of one power color. The hero in it attacks on its
	/// own, once per attack interval while timed attacks run; a click buys its next level, and
	/// a touch that began on the slot drags it up.
	/// </summary>
	public class HeroSlot : MonoBehaviour
	{
		public PowerColor powerColor;
		/// <summary>
		/// Seconds between the hero's own attacks.
		/// </summary>
		public float attackInterval = 1f;
		/// <summary>
		/// Screen pixels of upward swipe that make a full drag up.
		/// </summary>
		public float dragUpDistance = 150f;

		public Vector3 extraVisualOffset;
		public float dragUpPhase { get; private set; }
		public bool isBeingPressed { get; private set; }

		Hero activeHero;
		float attackTimer;

		public Hero GetActiveHero()
		{
			return activeHero;
		}

		/// <summary>
		/// Takes the team's hero of this slot's color that the heroes have placed in a slot.
		/// </summary>
		public void LoadActiveHero()
		{
			activeHero = FindSlotHero();
			attackTimer = attackInterval;
		}

		Hero FindSlotHero()
		{
			Heroes heroes = LocalPlayer.data.heroes;
			List<Hero> heroList = heroes.GetHeroList();
			for (int i = 0; i < heroList.Count; i++)
			{
				Hero hero = heroList[i];
				if (hero != null && hero.IsInActiveTeam && hero.Type.Stats.powerColor == powerColor && heroes.IsHeroInSlot(hero))
				{
					return hero;
				}
			}
			return null;
		}

		public void Clear()
		{
			activeHero = null;
			dragUpPhase = 0f;
			isBeingPressed = false;
		}

		/// <summary>
		/// Loads the slot's hero again if it changed, or always when forced.
		/// </summary>
		public void RefreshContent(bool forcedReset)
		{
			if (forcedReset || FindSlotHero() != activeHero)
			{
				Clear();
				LoadActiveHero();
			}
		}

		void Update()
		{
			if (activeHero != null && LocalPlayer.data.battleState.HasTimedAttacks)
			{
				attackTimer -= Time.deltaTime;
				if (attackTimer <= 0f)
				{
					attackTimer += attackInterval;
					LocalPlayer.data.attacks.MakeHeroAttack(activeHero);
				}
			}
		}

		/// <summary>
		/// Buys the slot hero's next level and shows it in the level-up popup; an empty slot buys
		/// the first hero of its color, in the hero settings' order, that is not in the team.
		/// </summary>
		public void DoClick()
		{
			Heroes heroes = LocalPlayer.data.heroes;
			if (activeHero != null)
			{
				HeroLevelupPopup.Content content = new HeroLevelupPopup.Content()
				{
					hero = activeHero,
					oldFiendLevel = activeHero.LinearLevel,
					multiplierStartLevel = activeHero.GetSkillUpgradeLinearLevel(),
					multiplierTargetLevel = activeHero.GetNextSkillUpgradeLinearLevel(),
					multiplierEffect = activeHero.Type.GetSkillUpgradeStats(activeHero.SkillLevel).additiveEffect + 1f,
					oldDamage = activeHero.levelData.Damage,
					oldTotalHeroLevel = GetTotalHeroLevel(),
				};
				if (heroes.UpgradeHero(activeHero))
				{
					content.newFiendLevel = activeHero.LinearLevel;
					content.futureMultiplierTargetLevel = activeHero.GetNextSkillUpgradeLinearLevel();
					content.newDamage = activeHero.levelData.Damage;
					content.newTotalHeroLevel = GetTotalHeroLevel();
					content.allFiendsMultiplierStartLevel = CombinedTeamSkills.GetPreviousSkillLevel(content.oldTotalHeroLevel);
					content.allFiendsMultiplierTargetLevel = CombinedTeamSkills.GetNextSkillLevel(content.oldTotalHeroLevel);
					content.futureAllFiendsMultiplierTargetLevel = CombinedTeamSkills.GetNextSkillLevel(content.newTotalHeroLevel);
					content.hasAllFiendsMultiplierUpgrade = CombinedTeamSkills.GetSkillLevel(content.newTotalHeroLevel) > CombinedTeamSkills.GetSkillLevel(content.oldTotalHeroLevel);
					content.allFiendsMultiplierEffect = CombinedTeamSkills.GetNextSkillUpgradeEffect(content.oldTotalHeroLevel);
					HeroLevelupPopup.Spawn(content);
				}
				return;
			}
			foreach (HeroType heroType in HeroSettings.Instance().heroTypes)
			{
				Hero hero = heroes.GetHeroById(heroType.id);
				if (heroType.Stats.powerColor == powerColor && (hero == null || !hero.IsInActiveTeam))
				{
					heroes.BuyHero(heroType, false);
					return;
				}
			}
		}

		/// <summary>
		/// The levels of the whole team, which the team's combined skill counts.
		/// </summary>
		static int GetTotalHeroLevel()
		{
			int level = 0;
			foreach (Hero hero in LocalPlayer.data.heroes.GetHeroList())
			{
				level += hero.LinearLevel;
			}
			return level;
		}

		public void UpdateSwipe(Vector3 swipe)
		{
			isBeingPressed = true;
			dragUpPhase = Mathf.Clamp01(swipe.y / dragUpDistance);
		}

		/// <summary>
		/// A full drag up uses the active ability of the slot color's power, when the power is
		/// owned and a hero is in the slot.
		/// </summary>
		public void EndSwipe(Vector3 swipe)
		{
			UpdateSwipe(swipe);
			ArkPower arkPower = LocalPlayer.data.arkPowers.GetPowerForColor(powerColor);
			if (dragUpPhase >= 1f && activeHero != null && arkPower != null && arkPower.IsOwned && arkPower.GetActiveAbility() != null)
			{
				ActiveAbility ability = arkPower.GetActiveAbility();
				Debug.Log(powerColor + " slot dragged up: " + ability.Id + (ability.Activate() ? " used" : " not used, " + ability.GetState()));
			}
			CancelSwipe();
		}

		public void CancelSwipe()
		{
			isBeingPressed = false;
			dragUpPhase = 0f;
		}
	}
}
