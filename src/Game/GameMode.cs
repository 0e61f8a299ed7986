/*
 * Runs one game mode by driving its list of save parts through setup, activation, deactivation,
 * per-frame updates and journey resets. Subclasses add parts with AddSave and then call
 * InitListedSaves. That call points each part at this mode and caches the parts that are
 * updateable or context dependent, and later calls rely on those caches. The parent GameModes
 * collection is held only weakly and supplies the device state for this mode's id. Activation
 * stores the context name, lets the subclass build its context, hands that context to the
 * context-dependent parts, and then has each part register its active-mode events.
 */
using System;
using System.Collections.Generic;

namespace Game
{
	public abstract class GameMode
	{
		public delegate void OnJourneyResetDoneDelegate(GameMode gameMode);

		/// <summary>
		/// Built by InitUpdatedSystems and null until InitListedSaves runs, so UpdateChildSystems
		/// must not be called before then.
		/// </summary>
		List<IUpdateable> updatedSystems;

		List<IContextDependentSavePart> contextDependentSaves;


		protected SaveDataSerializers saveSerializers;

        protected bool isPlainData;

		/// <summary>
		/// Held weakly so this mode does not keep its parent collection alive; modesParent yields
		/// null when no parent was set or the target has been collected.
		/// </summary>
		WeakReference weakModesParentReference;


		public GameModeId id { get; private set; }

		public string contextName { get; private set; }

		public GameModeContext context { get; protected set; }


		public static bool IsIdInMask(GameModeId id, GameModeIdMask mask) { return IdMask.IsIdInMask(id, mask); }


		public List<SaveBase> saves { get; protected set; }

		protected GameModes modesParent
		{
			get
            {
                return weakModesParentReference != null ? weakModesParentReference.Target as GameModes : null;
            }
		}

        /// <summary>
        /// Static, so one handler list is shared by every mode; JourneyReset passes the mode that
        /// was reset.
        /// </summary>
        public static OnJourneyResetDoneDelegate onJourneyResetDone;


		public GameMode(GameModeId id, SaveDataSerializers saveSerializers, bool isPlainData)
		{
			this.id = id;
			this.saveSerializers = saveSerializers;
			this.isPlainData = isPlainData;
			saves = new List<SaveBase>();
		}

		protected void InitListedSaves()
		{
			InitSaveGameModeParents();
			InitUpdatedSystems();
			CollectContextDependentSaves();
		}

		void InitSaveGameModeParents()
		{
			for(int i = 0; i < saves.Count; ++i)
			{
				saves[i].SetParentGameMode(this);
			}
		}

		void InitUpdatedSystems()
		{
			updatedSystems = new List<IUpdateable>();
			for(int i = 0; i < saves.Count; ++i)
			{
				var updatableSave = saves[i] as IUpdateable;
				if(updatableSave != null)
				{
					updatedSystems.Add(updatableSave);
				}
			}
		}

		public void UpdateChildSystems(float dt)
		{
			for(int i = 0; i < updatedSystems.Count; ++i)
			{
				updatedSystems[i].Update(dt);
			}
		}

		/// <summary>
		/// Only parts implementing IGameModeSavePart are kept, and null or other parts are dropped
		/// silently. Parts must be added before InitListedSaves, because its caches are built from
		/// the list as it is at that moment.
		/// </summary>
		protected void AddSave(SaveBase save)
		{
			if(save != null)
			{
				var gameModeSavePart = save as IGameModeSavePart;
				if(gameModeSavePart != null)
				{
					saves.Add(save);
				}
			}
		}

		protected void ResetAllChildSaves()
		{
			for(int i = 0; i < saves.Count; ++i)
			{
				saves[i].Reset();
			}
			saveSerializers.SaveAll();
		}

		internal void InitGameModesParent(GameModes gameModesParent)
		{
			if(gameModesParent != null)
			{
				// The weak reference is replaced only when the parent differs, so repeated calls
				// with the same collection keep the existing one.
				if(modesParent != gameModesParent)
                {
                    weakModesParentReference = new WeakReference(gameModesParent);
				}
			}
			else
			{
                UnityEngine.Debug.LogError($@"Null parent GameModes given to GameMode.InitGameModesParent()!");
			}
		}

		public DeviceGameModeState GetDeviceGameModeState()
		{
			return modesParent.GetDeviceGameModeState(id);
		}

		/// <summary>
		/// Runs in phases: every part finishes JourneyReset before any part gets PostJourneyReset,
		/// so post-reset logic sees all parts already reset. Each part then saves, and the
		/// serializers flush before listeners are notified.
		/// </summary>
		public void JourneyReset()
		{
			for(int i = 0; i < saves.Count; ++i)
			{
				var save = saves[i] as IGameModeSavePart;
				if(save != null)
				{
					save.JourneyReset();
				}
			}
			for(int i = 0; i < saves.Count; ++i)
			{
				var save = saves[i] as IGameModeSavePart;
				if(save != null)
				{
					save.PostJourneyReset();
				}
			}
			//save the changes
			for(int i = 0; i < saves.Count; ++i)
			{
				saves[i].Save();
			}
			saveSerializers.SaveAll();

            if(onJourneyResetDone != null)
            {
                onJourneyResetDone(this);
            }
		}


		void CollectContextDependentSaves()
		{
			//(Only called internally, so no null checks here)
			contextDependentSaves = new List<IContextDependentSavePart>();
			for(int i = 0; i < saves.Count; ++i)
			{
				var contextDependentSave = saves[i] as IContextDependentSavePart;
				if(contextDependentSave != null)
				{
					contextDependentSaves.Add(contextDependentSave);
				}
			}
		}

		void SetContextForSaves()
		{
			for(int i = 0; i < contextDependentSaves.Count; ++i)
			{
				contextDependentSaves[i].SetContext(context);
			}
		}

        protected void SetContext(string contextName)
        {
            // A null name is stored as empty, which matches HasEqualContextName, so null and ""
            // name the same context. The subclass builds the context before it is passed to the
            // dependent parts.
            this.contextName = contextName ?? string.Empty;
			InitCurrentContext();
			SetContextForSaves();
        }

		protected void ActivateContext(string contextName)
		{
			SetContext(contextName);
			// Plain-data modes still receive a context but never call Use on it.
			if(!isPlainData && context != null)
			{
				context.Use();
			}
		}


		internal void Activate(GameMode previousMode, string contextName)
		{
			ActivateContext(contextName);
			OnActivated(previousMode);
			// OnSwitchedToMode fires only when another mode was active before, so the first
			// activation at startup skips it.
			if(previousMode != null)
			{
				for(int i = 0; i < saves.Count; ++i)
				{
					var save = saves[i] as IGameModeSavePart;
					if(save != null)
					{
						save.OnSwitchedToMode();
					}
				}
			}
			for(int i = 0; i < saves.Count; ++i)
			{
				saves[i].TryRegisterActiveGameModeEvents();
			}
		}

		internal void Deactivate()
		{
			OnDeactivated();
			for(int i = 0; i < saves.Count; ++i)
			{
				saves[i].TryUnregisterActiveGameModeEvents();
			}
		}
		
		public bool HasEqualContextName(string contextName)
		{
			// Null on either side counts as empty, so null and "" are equal; the comparison is
			// ordinal and case-sensitive.
			return (this.contextName ?? string.Empty).Equals(contextName ?? string.Empty);
		}


		/// <summary>
		/// Any getter may return null; GameModes then falls back to the main mode's system.
		/// </summary>
		public abstract Progress GetProgress();
		public abstract Heroes GetHeroes();
		public abstract SharedCounters GetCounters();
		public abstract Artifacts GetArtifacts();
		public abstract Items GetItems();
		public abstract Attacks GetAttacks();
		public abstract ArkPowers GetArkPowers();
		public abstract AbilityAccumulator GetAbilityAccumulator();
		public abstract Funds GetFunds();
		public abstract OfflineTreasure GetOfflineTreasure();
		public abstract NamedCounters GetNamedCounters();
		public abstract PermaBoosts GetPermaBoosts();
		public abstract JourneyBoosts GetJourneyBoosts();
		public abstract Portal GetPortal();


		protected abstract void InitCurrentContext();

		protected abstract void OnActivated(GameMode previousMode);

		protected abstract void OnDeactivated();
	}
}
