/*
 * Asset that holds no logic, only references to music and sound effect clips, grouped by game
 * feature. Each Header attribute starts a labelled group in the Unity inspector, and every field
 * there belongs to the group above it until the next header.
 */
using UnityEngine;

namespace Game
{
	public class AudioLibrary : ScriptableObject
	{
		[Header("Music")]
		public AudioClipWithProperties musicBattle;
		public AudioClipWithProperties musicArk;
		public AudioClipWithProperties musicMap;
		public AudioClipWithProperties musicVictory;

		[Header("Ark Powers")]
		public AudioClipWithProperties sfxArkPowerUnlocked;
		public AudioClipWithProperties sfxArkPowerUpgraded;

		[Header("Prizes")]
		public AudioClipWithProperties sfxPrizeAwarderShowPopup;
		public AudioClipWithProperties sfxPrizeAwarderShowSmallReward;

		[Header("Battle")]
		public AudioClipWithProperties sfxArkRewind;
		public AudioClipWithProperties sfxTapSkillUpgraded;
		public AudioClipWithProperties sfxColorPowerActivated;
		public AudioClipWithProperties sfxColorPowerDragging;

		[Header("Loot Drops")]
		public AudioClipWithProperties sfxLootCollect;
		public AudioClipWithProperties sfxLootSwipeCollect;
		public AudioClipWithProperties sfxLootItemCollect;
		public AudioClipWithProperties sfxLootItemDrop;
		public AudioClipWithProperties sfxLootItemHitGround;
		public AudioClipWithProperties sfxLootMiteToCounter;

		[Header("Frenzy")]
		public AudioClipWithProperties sfxFrenzyChargeConsumed;
		public AudioClipWithProperties sfxFrenzyFilled;
		public AudioClipWithProperties sfxFrenzyActivated;
		public AudioClipWithProperties sfxFrenzyEnd;

		/// <summary>
		/// Arrays such as this one hold several clips for a single kind of sound, set in the
		/// inspector.
		/// </summary>
		public AudioClipWithProperties[] sfxManualTapAttacks;
		public AudioClipWithProperties sfxTap2Mite;
		public AudioClipWithProperties sfxCriticalTapAttack;

		[Header("Heroes (attack sfx currently not used from here!)")]
		public AudioClipWithProperties sfxHeroActivatedAttack;
		public AudioClipWithProperties sfxHeroAutoAttack;
		public AudioClipWithProperties sfxHeroBought;
		public AudioClipWithProperties sfxHeroUpgraded;
		public AudioClipWithProperties sfxHeroSwitchedToSlotDefault;
		public AudioClipWithProperties sfxHeroAttackReadyEffect;

		[Header("Enemy Encounters (default sfx, may be overridden per-enemy)")]
		public AudioClipWithProperties[] sfxEnemyDamageEffects;
		/// <summary>
		/// The initializer gives new assets 0.2; a value saved in the asset replaces it when the
		/// asset loads.
		/// </summary>
		public float sfxEnemyDamageEffectVolumeVariation = 0.2f;
		public AudioClipWithProperties sfxNormalEnemyDie;
		public AudioClipWithProperties sfxBossEnemyDie;
		public AudioClipWithProperties sfxBossEncounterLoss;
		public AudioClipWithProperties sfxBossEncounterVictory;

		[Header("Map Sounds")]
		public AudioClipWithProperties sfxMapLocationNodeActivated;
		public AudioClipWithProperties sfxMapRewind;
		/// <summary>
		/// Holds several clips for the start of an avatar move.
		/// </summary>
		public AudioClipWithProperties[] sfxMapAvatarMoveStart;

		[Header("Artifacts")]
		public AudioClipWithProperties sfxArtifactSold;
		public AudioClipWithProperties sfxArtifactUpgraded;

		[Header("Quests")]
		public AudioClipWithProperties sfxQuestCompleted;

		[Header("UberBlitz")]
		public AudioClipWithProperties sfxUberBlitzStarted;
		public AudioClipWithProperties sfxUberBlitzFinished;

		[Header("UI")]
		public AudioClipWithProperties sfxSpeechBubblePressed;
		public AudioClipWithProperties sfxSystemMessageDismissed;
	}
}
