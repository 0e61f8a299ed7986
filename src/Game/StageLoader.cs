using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Runs the battle on the ride: the current stage part with its encounters, the damage of
	/// attacks to the current encounter, and the way from part to part and from stage to stage.
	/// A passed stage advances the progress; a lost boss goes back to the stage's encounters as a
	/// grind part, and after it to the boss again. A passed location goes back to the map.
	/// </summary>
	public class StageLoader : MonoBehaviour
	{
		public static System.Action<StageDefinition> onStageWon;

		static readonly string nextStagePartPauseId = "NextStagePart";

		static StageLoader instance;

		StagePart currentPart;
		Transform encounterTransform;
		Transform lootTransform;
		RideLevelPieceLoader rideLoader;
		UberBlitz uberBlitz;
		HashSet<string> storyStops = new HashSet<string>();
		bool isInBlitzMode;
		bool isBlitzForced;

		/// <summary>
		/// The loader of the running battle; one is made on first use.
		/// </summary>
		public static StageLoader Instance()
		{
			if (instance == null)
			{
				new GameObject("StageLoader").AddComponent<StageLoader>();
			}
			return instance;
		}

		/// <summary>
		/// Holds the battle, timers included, until the next stage part starts.
		/// </summary>
		public static void PauseBattleUntilNextStagePart()
		{
			LocalPlayer.data.battleState.Pause(nextStagePartPauseId);
		}

		void Awake()
		{
			instance = this;
			encounterTransform = new GameObject("Encounter").transform;
			encounterTransform.SetParent(transform, false);
			lootTransform = new GameObject("Loot").transform;
			lootTransform.SetParent(transform, false);
			rideLoader = gameObject.AddComponent<RideLevelPieceLoader>();
			uberBlitz = gameObject.AddComponent<UberBlitz>();

			Attacks.onAttack += OnAttack;
			UberBlitzTrigger.onActivationTriggered += OnUberBlitzActivationTriggered;
			BattleState.onPauseStateChanged += OnPauseStateChanged;
			StagePart.onEnd += OnStagePartEnd;
			GameModes.onModeActivated += OnModeActivated;
		}

		void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
			UnloadCurrentPart();
			Attacks.onAttack -= OnAttack;
			UberBlitzTrigger.onActivationTriggered -= OnUberBlitzActivationTriggered;
			BattleState.onPauseStateChanged -= OnPauseStateChanged;
			StagePart.onEnd -= OnStagePartEnd;
			GameModes.onModeActivated -= OnModeActivated;
		}

		/// <summary>
		/// A mode switch during a battle starts the new mode's current stage afresh, so no part of
		/// the other mode's stage is won for it.
		/// </summary>
		void OnModeActivated(GameMode gameMode)
		{
			if (currentPart != null)
			{
				LoadCurrentStageOnResume();
			}
		}

		public Transform CurrentEncounterTransform
		{
			get { return GetCurrentEncounter() != null ? encounterTransform : null; }
		}

		public Transform LootTransform { get { return lootTransform; } }

		public bool IsInBlitzMode { get { return isInBlitzMode; } }

		public bool IsUsingBlitzMode { get { return isInBlitzMode; } }

		public bool HasStoryStop { get { return storyStops.Count > 0; } }

		public StagePart.PartType CurrentStagePartType
		{
			get { return currentPart != null ? currentPart.partType : StagePart.PartType.Normal; }
		}

		public StagePart.BattleType CurrentBattleType
		{
			get { return currentPart != null ? currentPart.battleType : StagePart.BattleType.Normal; }
		}

		/// <summary>
		/// Drops the running part and the blitz, so a later load starts afresh.
		/// </summary>
		public void Reset()
		{
			UnloadCurrentPart();
			isInBlitzMode = false;
			isBlitzForced = false;
			storyStops.Clear();
		}

		/// <summary>
		/// Starts the current stage of the progress from its first encounter.
		/// </summary>
		public void LoadCurrentStageOnResume()
		{
			LoadStagePart(StageDefinition.Current, StagePart.PartType.Normal);
		}

		void LoadStagePart(StageDefinition stageDefinition, StagePart.PartType partType)
		{
			UnloadCurrentPart();
			LocalPlayer.data.battleState.EnsureResume(nextStagePartPauseId);

			isInBlitzMode = isBlitzForced || CanBlitz(stageDefinition);
			rideLoader.LoadPieceForStage(stageDefinition);

			currentPart = new BattleStagePart(stageDefinition, partType, encounterTransform);
			Debug.Log("Stage " + stageDefinition.StageNumber + ": " + partType + " part starts");
			currentPart.Start();
		}

		/// <summary>
		/// Blitzing runs through a stage whose encounters the heroes' damage beats many times over.
		/// </summary>
		bool CanBlitz(StageDefinition stageDefinition)
		{
			int stageNumber = stageDefinition.StageNumber;
			double dps = LocalPlayer.data.heroes.CalculateTotalDPS();
			return Balancing.Current.CalculateLastBlitzStage(Stages.Current, stageNumber, dps) >= stageNumber;
		}

		void UnloadCurrentPart()
		{
			if (currentPart != null)
			{
				StagePart part = currentPart;
				currentPart = null;
				part.Unload();
			}
		}

		void Update()
		{
			if (currentPart != null)
			{
				currentPart.Update(Time.deltaTime);
			}
		}

		void OnStagePartEnd(StagePart stagePart, StagePart.EndResult endResult)
		{
			if (stagePart != currentPart)
			{
				return;
			}
			currentPart = null;

			StageDefinition stageDefinition = stagePart.stageDefinition;
			if (endResult == StagePart.EndResult.Failed)
			{
				Debug.Log("Stage " + stageDefinition.StageNumber + ": the boss was not beaten in time");
				BossLosePopup.SpawnOnBossLost();
				isBlitzForced = false;
				LoadStagePart(stageDefinition, StagePart.PartType.Grind);
			}
			else if (!stagePart.IsLastStagePart)
			{
				LoadStagePart(stageDefinition, StagePart.PartType.Normal);
			}
			else
			{
				if (onStageWon != null)
				{
					onStageWon(stageDefinition);
				}
				// The last stage of a track is played again.
				if (!stageDefinition.IsLastStageOfTrack())
				{
					LocalPlayer.data.progress.AdvanceStage();
				}
				else
				{
					LocalPlayer.data.progress.WinLastStageOfTrack();
				}
				LoadCurrentStageOrMap();
			}
		}

		/// <summary>
		/// Goes on to the current stage, or to the map when a location's run is passed: the next
		/// location is entered from the map.
		/// </summary>
		void LoadCurrentStageOrMap()
		{
			if (IsLocationRunPassed())
			{
				SceneDirector.Instance().LoadMapSceneWithCloudTransition();
				return;
			}
			LoadStagePart(StageDefinition.Current, StagePart.PartType.Normal);
		}

		void OnAttack(Attack attack)
		{
			Encounter encounter = GetCurrentEncounter();
			if (encounter != null)
			{
				encounter.DoAttack(attack);
				if (attack.type == Attack.Type.Tap || attack.isColorPowerAttack)
				{
					LogHit(attack.isColorPowerAttack ? "Color power hit" : "Tap", attack.damage, encounter);
				}
			}
		}

		/// <summary>
		/// Logs the damage of a hit, named, with the encounter's health after it.
		/// </summary>
		public static void LogHit(string hitName, double damage, Encounter encounter)
		{
			Debug.Log(hitName + " for " + Big.FormatShort(damage, "0.##") + ": enemy health " + Big.FormatShort(encounter.GetHealth(), "0.##")
				+ " of " + Big.FormatShort(encounter.MaxHealth, "0.##"));
		}

		void OnPauseStateChanged(bool isPaused)
		{
			Encounter encounter = GetCurrentEncounter();
			if (encounter != null && encounter.timer != null && encounter.IsStarted)
			{
				if (isPaused)
				{
					encounter.timer.Pause();
				}
				else
				{
					encounter.timer.Resume();
				}
			}
		}

		public Encounter GetCurrentEncounter()
		{
			return currentPart != null ? currentPart.GetCurrentEncounter() : null;
		}

		public bool CanDoEncounterDamage()
		{
			Encounter encounter = GetCurrentEncounter();
			return encounter != null && encounter.CanDoDamage;
		}

		public bool IsInGrindEncounter()
		{
			return GetCurrentEncounter() != null && CurrentStagePartType == StagePart.PartType.Grind;
		}

		/// <summary>
		/// Blitz on or off from the next stage part on, whatever the heroes' damage.
		/// </summary>
		public void ForceSwitchToBlitzMode(bool isOn)
		{
			isBlitzForced = isOn;
			if (isOn)
			{
				isInBlitzMode = true;
				if (UberBlitz.isActivationTriggered && !uberBlitz.IsRunning)
				{
					StartUberBlitz();
				}
			}
		}

		void OnUberBlitzActivationTriggered()
		{
			ForceSwitchToBlitzMode(true);
		}

		/// <summary>
		/// The uber blitz replaces the running part; after it the battle goes on at the stage it
		/// reached, blitzing while the heroes' damage allows.
		/// </summary>
		void StartUberBlitz()
		{
			int stages = UberBlitz.CalculateUberBlitzStages(StageDefinition.Current.StageNumber);
			if (stages > 0)
			{
				UnloadCurrentPart();
				uberBlitz.Run(stages, () =>
				{
					isBlitzForced = false;
					LoadCurrentStageOrMap();
				});
			}
		}

		/// <summary>
		/// Whether the stage reached ends a location's run on the main journey, so that the next
		/// location is entered from the map; the map view unlocks here, past the first location.
		/// </summary>
		public static bool IsLocationRunPassed()
		{
			if (BattleScene.Instance() != null)
			{
				BattleScene.Instance().TryUnlockMapView(StageDefinition.Current.StageNumber);
			}
			return LocalPlayer.data.modes.IsInMainMode && LocalPlayer.ShouldLaunchGameFromMapScene(LocalPlayer.data);
		}

		public void EnableStoryStop(string id)
		{
			storyStops.Add(id);
		}

		public void DisableStoryStop(string id)
		{
			storyStops.Remove(id);
		}

		public Camera GetCurrentRideCamera()
		{
			return rideLoader.GetCurrentRideCamera();
		}

		public void DoCameraEffect(string trigger)
		{
			RideCamera rideCamera = rideLoader.GetCurrentRideCameraEffects();
			if (rideCamera != null)
			{
				rideCamera.DoEffect(trigger);
			}
		}

		public void SetRideVisible(bool isVisible)
		{
			rideLoader.SetVisible(isVisible);
		}

		public void PauseRideAnimation()
		{
			rideLoader.SetAnimationPaused(true);
		}

		public void ResumeRideAnimation()
		{
			rideLoader.SetAnimationPaused(false);
		}
	}
}
