using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A part of fights: in a normal part the stage's chest of locks, if any, then the stage's
	/// encounters in the sheet's order, then in a normal part its rescue and its boss. A won encounter is followed by the next one after a short pause; the
	/// last one won passes the part, a boss lost or fled fails it.
	/// </summary>
	public class BattleStagePart : StagePart
	{
		public static System.Action<BattleStagePart> onLastEncounterWon;

		/// <summary>
		/// Seconds between an encounter's end and the next one's start.
		/// </summary>
		static readonly float nextEncounterDelay = 0.5f;

		Transform encounterParent;
		List<Encounter> encounters;
		int encounterIndex;
		Encounter currentEncounter;
		float nextEncounterTimer;

		public BattleStagePart(StageDefinition stageDefinition, PartType partType, Transform encounterParent)
			: base(stageDefinition, partType)
		{
			this.encounterParent = encounterParent;
		}

		public override BattleType battleType
		{
			get
			{
				Encounter last = (encounters != null && encounters.Count > 0) ? encounters[encounters.Count - 1] : null;
				return (last != null && last.IsKing()) ? BattleType.King : BattleType.Normal;
			}
		}

		public override void Start()
		{
			encounters = CreateEncounters();
			encounterIndex = -1;
			nextEncounterTimer = 0f;

			Encounter.onWin += OnEncounterWin;
			Encounter.onLose += OnEncounterLost;
			Encounter.onFlee += OnEncounterLost;

			base.Start();
			if (encounters.Count > 0)
			{
				StartNextEncounter();
			}
			else
			{
				End(EndResult.Passed);
			}
		}

		List<Encounter> CreateEncounters()
		{
			var list = new List<Encounter>();
			StageType stageType = StageType.GetStage(stageDefinition);
			StageStats stageStats = stageType.stats;
			int stageNumber = stageDefinition.StageNumber;
			BalancingValues balancing = Balancing.Current;

			for (int i = 0; i < stageType.encounterStats.Length; i++)
			{
				EncounterStats stats = stageType.encounterStats[i];
				if (stats != null && stats.id != EncounterId.None)
				{
					double health = balancing.CalculateEncounterHealth(stageNumber, i, false);
					double mites = balancing.CalculateLootCoins(stageDefinition, false, health);
					list.Add(new Encounter(stats, stageStats, partType, health, mites, false, 0, null, false, i));
				}
			}

			if (partType == PartType.Normal)
			{
				SpecialStagePartStats chestStats = FindChestStats(stageNumber);
				if (chestStats != null)
				{
					list.Insert(0, new ChestEncounter(CreateChest(chestStats), stageStats, partType, chestStats));
				}

				// The rescue comes before the boss: a stage played again after a lost boss rescues
				// again.
				Rescue rescue = null;
				if (stageStats.rescueType == StageStats.RescueType.Hero)
				{
					rescue = new HeroRescue(stageStats.rescueHeroType);
				}
				else if (stageStats.rescueType == StageStats.RescueType.Skill)
				{
					rescue = new SkillRescue(LocalPlayer.data.arkPowers.GetPowerForColor(stageStats.rescueSkillColor));
				}
				if (rescue != null)
				{
					list.Add(new RescueEncounter(rescue, null, stageStats, partType, 0, 0, false, 0, null, list.Count));
				}

				EncounterStats bossStats = stageType.bossEncounterStats;
				if (stageDefinition.HasBoss() && bossStats != null && bossStats.id != EncounterId.None)
				{
					double health = balancing.CalculateEncounterHealth(stageNumber, list.Count, true);
					double mites = balancing.CalculateLootCoins(stageDefinition, true, health);
					double duration = balancing.GetBossBaseDuration(stageNumber);
					if (bossStats.id == EncounterId.King)
					{
						list.Add(new KingEncounter(bossStats, stageStats, partType, health, mites, true, duration, null));
					}
					else
					{
						list.Add(new Encounter(bossStats, stageStats, partType, health, mites, true, duration, null, false, list.Count));
					}
				}
			}
			return list;
		}

		/// <summary>
		/// The chest of locks that the special stage parts sheet puts on this main track stage; its
		/// Stage counts hundredths of stages (ChestOfLocks19 at 1900 is on stage 19).
		/// </summary>
		SpecialStagePartStats FindChestStats(int stageNumber)
		{
			if (stageDefinition.progressionTrack == ProgressionTrack.Main)
			{
				foreach (SpecialStagePartStats stats in SheetDataIndex.Instance().specialStagePartStatsTable.stats)
				{
					if (stats.type == "Chest" && stats.stage / 100 == stageNumber)
					{
						return stats;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The chest on the ride in front of the ride camera, over the whole screen, where a tap
		/// reaches its locks (the ride's chest prefab is not part of the build).
		/// </summary>
		RideMultiLockChest CreateChest(SpecialStagePartStats stats)
		{
			GameObject chestObject = new GameObject(stats.specialRidePrefabId);
			chestObject.layer = LayerMask.NameToLayer("RideInteractions");
			chestObject.transform.SetParent(encounterParent, false);
			Camera rideCamera = StageLoader.Instance().GetCurrentRideCamera();
			Vector3 screenCenter = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			chestObject.transform.position = rideCamera != null ? rideCamera.ScreenToWorldPoint(screenCenter) : screenCenter;
			chestObject.AddComponent<BoxCollider>().size = new Vector3(Screen.width, Screen.height, 1f);
			Debug.Log("Stage " + stageDefinition.StageNumber + ": a chest of " + stats.lockCount + " locks");
			return chestObject.AddComponent<RideMultiLockChest>();
		}

		void StartNextEncounter()
		{
			encounterIndex++;
			currentEncounter = encounters[encounterIndex];
			currentEncounter.Spawn(encounterParent);
			currentEncounter.Start();
		}

		static bool IsRescueNotBlitzable(Encounter encounter)
		{
			RescueEncounter rescueEncounter = encounter as RescueEncounter;
			return rescueEncounter != null && !rescueEncounter.rescue.CanAutomaticallyBlitzThrough();
		}

		public override void Update(float dt)
		{
			if (isEnded)
			{
				return;
			}

			if (currentEncounter != null)
			{
				// In blitz an encounter is run through on the frame after its start.
				if (StageLoader.Instance().IsInBlitzMode && !IsRescueNotBlitzable(currentEncounter))
				{
					currentEncounter.BlitzThrough();
				}
				if (currentEncounter != null)
				{
					currentEncounter.Update(dt);
				}
			}
			else if (!StageLoader.Instance().HasStoryStop && !LocalPlayer.data.battleState.IsPaused)
			{
				nextEncounterTimer -= dt;
				if (nextEncounterTimer <= 0f)
				{
					StartNextEncounter();
				}
			}
		}

		public override Encounter GetCurrentEncounter()
		{
			return currentEncounter;
		}

		void OnEncounterWin(Encounter encounter)
		{
			if (encounter != currentEncounter)
			{
				return;
			}

			RemoveCurrentEncounter();
			if (encounterIndex >= encounters.Count - 1)
			{
				if (onLastEncounterWon != null)
				{
					onLastEncounterWon(this);
				}
				End(EndResult.Passed);
			}
			else
			{
				nextEncounterTimer = nextEncounterDelay;
			}
		}

		void OnEncounterLost(Encounter encounter)
		{
			if (encounter == currentEncounter)
			{
				RemoveCurrentEncounter();
				End(EndResult.Failed);
			}
		}

		void RemoveCurrentEncounter()
		{
			currentEncounter.Unload();
			currentEncounter = null;
			DestroyEnemyVisuals();
		}

		void DestroyEnemyVisuals()
		{
			foreach (Transform child in encounterParent)
			{
				Object.Destroy(child.gameObject);
			}
		}

		public override void Unload()
		{
			Encounter.onWin -= OnEncounterWin;
			Encounter.onLose -= OnEncounterLost;
			Encounter.onFlee -= OnEncounterLost;

			if (currentEncounter != null)
			{
				currentEncounter.Unload();
				currentEncounter = null;
			}
			DestroyEnemyVisuals();
			base.Unload();
		}
	}
}
