using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The player's data: every save part, created on its serializer, loaded together and saved
	/// together.
	/// </summary>
	public class SaveData
	{
		/// <summary>
		/// Converters of older saves, in the order of their versions. The newest names the version
		/// of the save that this build writes.
		/// </summary>
		static readonly ISaveConverter[] saveConverters = { new ForeverSaveConverterTo230() };
		static readonly string saveID_version = "SaveVersion";

		readonly SaveDataSerializers serializers;
		/// <summary>
		/// Every part, the modes' own parts too, for loading, saving and resetting. The modes run
		/// and reload their own parts, so only the others are run and reloaded from here.
		/// </summary>
		readonly List<SaveBase> parts = new List<SaveBase>();
		readonly List<SaveBase> ownParts = new List<SaveBase>();

		public GameModes modes { get; private set; }
		public Features features { get; private set; }
		public BattleState battleState { get; private set; }
		public AdsInventory adsInventory { get; private set; }
		public ABTesting abTesting { get; private set; }
		public Statistics statistics { get; private set; }
		public Tutorials<TutorialId> tutorials { get; private set; }
		public Tutorials<TutorialFunnelId> tutorialFunnel { get; private set; }
		public Subscriptions subscriptions { get; private set; }
		public Events events { get; private set; }
		public Bundles bundles { get; private set; }
		public PrivateCounters privateCounters { get; private set; }
		public TimedGift timedGift { get; private set; }
		public Quests quests { get; private set; }
		public Achievements achievements { get; private set; }
		public BFFEvents bffEvents { get; private set; }

		/// <summary>
		/// Sent when a game mode's journey has been reset.
		/// </summary>
		public static event Action onJourneyReset;

		public Progress progress { get { return modes.progress; } }
		public Heroes heroes { get { return modes.heroes; } }
		public SharedCounters counters { get { return modes.counters; } }
		public Artifacts artifacts { get { return modes.artifacts; } }
		public Items items { get { return modes.items; } }
		public Attacks attacks { get { return modes.attacks; } }
		public ArkPowers arkPowers { get { return modes.arkPowers; } }
		public AbilityAccumulator abilityAccumulator { get { return modes.abilityAccumulator; } }
		public Funds funds { get { return modes.funds; } }
		public OfflineTreasure offlineTreasure { get { return modes.offlineTreasure; } }
		public PermaBoosts permaBoosts { get { return modes.permaBoosts; } }
		public JourneyBoosts journeyBoosts { get { return modes.journeyBoosts; } }
		public NamedCounters namedCounters { get { return modes.namedCounters; } }
		public Portal portal { get { return modes.portal; } }

		public SaveData(SaveDataSerializers serializers)
		{
			this.serializers = serializers;
			modes = AddPart(new GameModes(serializers, false));
			foreach (SaveBase modePart in modes.GetAllModeSaveParts())
			{
				modePart.SetParentSave(this);
				parts.Add(modePart);
			}
			features = AddPart(new Features(serializers.sharedSave, false));
			battleState = new BattleState();
			adsInventory = AddPart(new AdsInventory(serializers.privateSave, false));
			abTesting = AddPart(new ABTesting(serializers.deviceSave, false));
			statistics = AddPart(new Statistics(serializers.privateSave, false));
			tutorials = AddPart(new Tutorials<TutorialId>(serializers.sharedSave, false, "Tutorials"));
			tutorialFunnel = AddPart(new Tutorials<TutorialFunnelId>(serializers.deviceSave, false, "TutorialFunnel"));
			subscriptions = new Subscriptions(this);
			events = new Events();
			bundles = AddPart(new Bundles(serializers.privateSave, false));
			privateCounters = AddPart(new PrivateCounters(serializers.privateSave, false));
			timedGift = AddPart(new TimedGift(serializers.privateSave, false));
			quests = AddPart(new Quests(serializers.sharedSave, false));
			achievements = AddPart(new Achievements(serializers.sharedSave, false));
			bffEvents = AddPart(new BFFEvents(serializers.sharedSave, false));
		}

		static SaveData()
		{
			GameMode.onJourneyResetDone += OnJourneyResetDone;
		}

		static void OnJourneyResetDone(GameMode gameMode)
		{
			if (onJourneyReset != null)
			{
				onJourneyReset();
			}
		}

		T AddPart<T>(T part) where T : SaveBase
		{
			part.SetParentSave(this);
			parts.Add(part);
			ownParts.Add(part);
			return part;
		}

		/// <summary>
		/// The first run of the game, before the first journey reset, when the tutorials lead.
		/// </summary>
		public bool IsOnFTUERun()
		{
			return modes.main.portal.GetResetCount() < 1;
		}

		/// <summary>
		/// Brings an older save up to date, then reads every part.
		/// </summary>
		public void Load()
		{
			ConvertOlderSave();
			foreach (SaveBase part in parts)
			{
				part.Load();
			}
			modes.OnParentSaveDataLoaded(this);
			foreach (SaveBase part in parts)
			{
				part.OnInitialLoadDone();
			}
		}

		void ConvertOlderSave()
		{
			SaveVersion saveVersion = new SaveVersion(serializers.deviceSave.Get<string>(saveID_version, "0.0.0"));
			SaveVersion newestVersion = saveVersion;
			foreach (ISaveConverter converter in saveConverters)
			{
				if (converter.GetUpgradeVersion().CompareTo(saveVersion) > 0)
				{
					converter.UpgradeSave(converter.GetUpgradeVersion());
					newestVersion = converter.GetUpgradeVersion();
				}
			}
			if (newestVersion != saveVersion)
			{
				serializers.deviceSave.Set<string>(saveID_version, newestVersion.ToString());
				serializers.deviceSave.Save();
			}
		}

		/// <summary>
		/// Writes every part and then the saves.
		/// </summary>
		public void Save()
		{
			foreach (SaveBase part in parts)
			{
				part.Save();
			}
			serializers.SaveAll();
		}

		/// <summary>
		/// Starts the player over: every part is reset and the saves are written.
		/// </summary>
		public void Reset()
		{
			foreach (SaveBase part in parts)
			{
				part.Reset();
			}
			battleState.Reset();
			serializers.SaveAll();
		}

		public void ReloadOnGameResume(bool wasInBackground, double offlineTime)
		{
			foreach (SaveBase part in ownParts)
			{
				IReloadable reloadable = part as IReloadable;
				if (reloadable != null)
				{
					reloadable.ReloadOnGameResume(wasInBackground, offlineTime);
				}
			}
			modes.GenerateActiveModeTreasureAfterAllSystemsReloaded(wasInBackground, offlineTime);
		}

		/// <summary>
		/// Stops the clocks of the game when it goes to the background or quits, then saves.
		/// </summary>
		public void SuspendOnGameClose(double sessionTime)
		{
			modes.SuspendOnGameClose(sessionTime);
			Save();
		}

		public void Update(float dt)
		{
			events.Update();
			foreach (SaveBase part in ownParts)
			{
				IUpdateable updateable = part as IUpdateable;
				if (updateable != null)
				{
					updateable.Update(dt);
				}
			}
		}
	}
}
