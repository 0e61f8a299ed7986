/*
 * Owns the main and event modes, tracks which one is active, and routes each system lookup to it.
 * Each system property asks the active mode first and uses the main mode's instance when the
 * active mode returns null, so a mode supplies only what it overrides. Switching modes stamps
 * deactivation and activation times into per-mode device state kept in the device save. It may
 * then generate offline treasure for the mode being entered. As a save part, this class persists
 * only those device states; the modes' own parts are gathered by GetAllModeSaveParts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class GameModes : SaveBase, IReloadable, IUpdateable
	{
		public delegate void OnModeActivatedDelegate(GameMode gameMode);
		public static event OnModeActivatedDelegate onModeActivated;


		/// <summary>
		/// A mode must be registered for every enum value, or the parent-assignment loop in the
		/// constructor throws KeyNotFoundException.
		/// </summary>
		static GameModeId[] allGameModeIds = (GameModeId[])Enum.GetValues(typeof(GameModeId));

		static readonly string saveID_deviceGameModeStates = @"GameModeStates";


		SaveDataSerializers saveDataSerializers;

		List<GameMode> modes;

		Dictionary<GameModeId, GameMode> idsToModes;


		/// <summary>
		/// Per-mode device state, keyed by id and compared as int; entries are created on first
		/// request by GetDeviceGameModeState.
		/// </summary>
		SerializableEnumKeyDictionary<GameModeId, DeviceGameModeState> deviceGameModeStates;


		public MainGameMode main { get; private set; }
		
		public EventGameMode eventMode { get; private set; }


		public Progress progress { get { return activeMode.GetProgress() ?? main.progress; } }

		public Heroes heroes { get { return activeMode.GetHeroes() ?? main.heroes; } }

		public SharedCounters counters { get { return activeMode.GetCounters() ?? main.counters; } }

		public Artifacts artifacts { get { return activeMode.GetArtifacts() ?? main.artifacts; } }

		public Items items { get { return activeMode.GetItems() ?? main.items; } }

		public Attacks attacks { get { return activeMode.GetAttacks() ?? main.attacks; } }

		public ArkPowers arkPowers { get { return activeMode.GetArkPowers() ?? main.arkPowers; } }
		
		public AbilityAccumulator abilityAccumulator { get { return activeMode.GetAbilityAccumulator() ?? main.abilityAccumulator; } }
		
		public Funds funds { get { return activeMode.GetFunds() ?? main.funds; } }

		public OfflineTreasure offlineTreasure { get { return activeMode.GetOfflineTreasure() ?? main.offlineTreasure; } }

		public PermaBoosts permaBoosts { get { return activeMode.GetPermaBoosts() ?? main.permaBoosts; } }

		public JourneyBoosts journeyBoosts { get { return activeMode.GetJourneyBoosts() ?? main.journeyBoosts; } }

		public NamedCounters namedCounters { get { return activeMode.GetNamedCounters() ?? main.namedCounters; } }
		
		public Portal portal { get { return activeMode.GetPortal() ?? main.portal; } }


		public GameMode activeMode { get; private set; }

		public GameModeId ActiveModeId { get { return activeMode.id; } }
		
		public bool IsInMainMode { get { return activeMode.id == GameModeId.Main; } }


		
		/// <summary>
		/// Order matters here. Device states load before any activation, because ActivateMode
		/// stamps times into them. Modes are registered before parents are assigned. activeMode
		/// starts null, so the first ActivateMode runs as a switch with no previous mode and skips
		/// treasure generation.
		/// </summary>
		public GameModes(SaveDataSerializers saveDataSerializers, bool isPlainData) : base(saveDataSerializers.deviceSave, isPlainData)
		{
			this.saveDataSerializers = saveDataSerializers;

			deviceGameModeStates = new SerializableEnumKeyDictionary<GameModeId, DeviceGameModeState>(saveSerializer, saveID_deviceGameModeStates, GameUtils.gameModeIdEqualityAsIntComparer);
			deviceGameModeStates.Load();
			
			modes = new List<GameMode>();
			idsToModes = new Dictionary<GameModeId, GameMode>();

			var mainMode = new MainGameMode(saveDataSerializers, isPlainData);
			main = mainMode;
			AddMode(mainMode);

            eventMode = new EventGameMode(saveDataSerializers, main, isPlainData);
			AddMode(eventMode);

			for(int i = 0; i < allGameModeIds.Length; ++i)
			{
				idsToModes[allGameModeIds[i]].InitGameModesParent(this);
			}

			activeMode = null;
			ActivateMode(GameModeId.Main);
		}

		static Serializer GenerateMainSerializer(SaveDataSerializers saveDataSerializers, bool isPlainData)
		{
			return (isPlainData || saveDataSerializers == null) ? DummySerializationStream.CreateSerializerWithDummyStream() : saveDataSerializers.deviceSave;
		}

		
		public DeviceGameModeState GetDeviceGameModeState(GameModeId id)
		{
			// Returns the stored state, or creates one, records it with SaveValue and returns it,
			// so callers never receive null.
			var state = deviceGameModeStates.LoadValue(id);
			if(state == null)
			{
				state = new DeviceGameModeState();
				deviceGameModeStates.SaveValue(id, state);
			}
			return state;
		}

		
		public void OnParentSaveDataLoaded(SaveData saveData)
		{
			eventMode.SetContextFromCurrentEvent(saveData.events.CurrentEvent);
		}

		public void GenerateActiveModeTreasureAfterAllSystemsReloaded(bool wasInBackground, double offlineTime, bool skipEventBroadcast = false)
		{
			// Generates treasure for whichever mode is active, from the offline span stored in
			// that mode's device state.
			GenerateModeTreasure(activeMode.id, skipEventBroadcast);
		}

		void GenerateModeTreasure(GameModeId id, bool skipEventBroadcast = false)
		{
			var offlineTimeSpan = GetDeviceGameModeState(id).GetLastOfflineTimeSpan();
			Debug.Log($@"Generate mode {id} treasure for time: {offlineTimeSpan}");
			// Goes to the mode's own treasure system rather than the fallback properties, so the
			// given id is used even when that mode is not active.
			idsToModes[id].GetOfflineTreasure().GenerateTreasure(offlineTimeSpan, skipEventBroadcast);
		}


		void AddMode(GameMode mode)
		{
			// The first mode registered for an id wins; a null mode or a duplicate id is ignored.
			if(mode != null && !idsToModes.ContainsKey(mode.id))
			{
				modes.Add(mode);
				idsToModes.Add(mode.id, mode);
			}
		}
		
		public void ActivateMode(GameModeId modeId, string contextName = null, bool skipGeneratingTreasure = false)
		{
			GameMode newMode;
			if(idsToModes.TryGetValue(modeId, out newMode))
			{
				ActivateModeInternal(newMode, contextName, skipGeneratingTreasure);
			}
			else
			{
                UnityEngine.Debug.LogError($@"Cannot start non-existing mode with id '{modeId}'");
			}
		}

		void ActivateModeInternal(GameMode mode, string contextName, bool skipGeneratingTreasure)
		{
			if(mode != null)
			{
				// Re-activating the same mode with an equal context returns early, while the same
				// mode with a different context goes through full deactivation and activation.
				// Example: main is active with context "", and ActivateMode(Main, null) does
				// nothing because null compares equal to "".
				if(mode != activeMode || !mode.HasEqualContextName(contextName))
				{
					var lastActiveMode = activeMode;
					if(lastActiveMode != null)
					{
						// The old mode's deactivation time is stamped before it tears down, and
						// the new mode's activation time is stamped before it activates.
						GetDeviceGameModeState(lastActiveMode.id).MarkDeactivationTime();
						lastActiveMode.Deactivate();
					}
					activeMode = mode;
					GetDeviceGameModeState(activeMode.id).MarkActivationTime();
					activeMode.Activate(lastActiveMode, contextName);

					// No treasure is generated on the very first activation, when there is no
					// previous mode, or when the caller opts out.
					if(lastActiveMode != null && !skipGeneratingTreasure)
					{
						GenerateModeTreasure(activeMode.id);
					}

					// Listeners hear about switches only outside plain-data mode.
					if(!isPlainData && onModeActivated != null)
					{
						onModeActivated(activeMode);
					}
					// Persists the updated device states.
					Save();
				}
			}
		}

		public List<SaveBase> GetAllModeSaveParts()
		{
			// Flattened in registration order: main's parts first, then the event mode's.
			var allParts = new List<SaveBase>();
			for(int i = 0; i < modes.Count; ++i)
			{
				allParts.AddRange(modes[i].saves);
			}
			return allParts;
		}

		
		
		public override void Save()
		{
			deviceGameModeStates.Save();
		}

		public override void Load()
		{
			deviceGameModeStates.Load();
			// After the states are reloaded, the active mode's activation time is stamped again on
			// the loaded copy.
			GetDeviceGameModeState(activeMode.id).MarkActivationTime();
		}

		public override void Reset()
		{
			deviceGameModeStates.Reset();
		}
		
		public void Update(float dt)
		{
			activeMode.UpdateChildSystems(dt);
		}
		
		public void ReloadOnGameResume(bool wasInBackground, double offlineTime)
		{
			var modeTimeState = GetDeviceGameModeState(activeMode.id);
			// An existing activation stamp is left alone when the state already reports itself
			// active.
			if(!modeTimeState.isActive)
			{
				modeTimeState.MarkActivationTime();
			}
		}
		
		public void SuspendOnGameClose(double sessionTime)
		{
			// Stamps deactivation for the active mode and saves, so the stored state holds the
			// close time.
			if(activeMode != null)
			{
				Debug.Log($@"Marking deactivation time: {activeMode.id}");
				GetDeviceGameModeState(activeMode.id).MarkDeactivationTime();
				Save();
			}
			else
			{
				Debug.LogError(@"No activeMode in GameModes on suspend!");
			}
		}
	}
}
