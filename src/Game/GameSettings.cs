using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's settings asset: prefabs, data assets and the tuning of stages. It is loaded
	/// from Resources as "GameSettings"; without that asset the settings are made with their
	/// defaults and two boss difficulties, and the prefabs are the ones that the host gives.
	/// </summary>
	public class GameSettings : ScriptableObject
	{
		[Serializable]
		public class StageSettings
		{
			/// <summary>
			/// Seconds that a boss fight lasts before abilities change it.
			/// </summary>
			public double bossTime = 30;
			public GameObject ridePropDestroyEffectPrefab;
		}

		[Serializable]
		public class RateUrls
		{
			/// <summary>
			/// The store's page of this app.
			/// </summary>
			public string url = "market://details?id=" + Application.identifier;

			public string GetURL()
			{
				return url;
			}
		}

		public static readonly string resourceAssetName = "GameSettings";

		public StageSettings stageSettings = new StageSettings();
		public RenderSettingsData defaultRenderSettings = new RenderSettingsData();
		public RateUrls rateUrls = new RateUrls();
		public BossDifficultyData bossDifficultyData;
		public SocialServicesData socialServicesData = new SocialServicesData();
		public PurchasePopupUICanvas purchasePopupPrefab;
		public ResourceOfferPopupUICanvas resourceOfferPopupPrefab;
		public HeroSilhouette heroSilhouettePrefab;
		public ArrowUITutorialPointer arrowPointerPrefab;

		static GameSettings instance;

		public static GameSettings Instance()
		{
			if (instance == null)
			{
				instance = Resources.Load<GameSettings>(resourceAssetName);
				if (instance == null)
				{
					instance = CreateInstance<GameSettings>();
					instance.name = resourceAssetName;
					// Two boss difficulties: beaten within its time at the player's damage, or not.
					instance.bossDifficultyData = CreateInstance<BossDifficultyData>();
					instance.bossDifficultyData.difficulties = new[]
					{
						new BossDifficultyData.BossDifficulty { maxHpToDpsRatio = 1f, difficultyLocId = "ID_BOSS_DIFFICULTY_NORMAL", emphasisColor = Color.white, difficultyIndex = 0 },
						new BossDifficultyData.BossDifficulty { maxHpToDpsRatio = float.MaxValue, difficultyLocId = "ID_BOSS_DIFFICULTY_HARD", emphasisColor = Color.red, difficultyIndex = 1 },
					};
				}
			}
			return instance;
		}
	}
}
