/*
 * Gives each save component a serializer, weak links to its parent SaveData and GameMode, and
 * guarded event registration. The two-argument constructor stores the serializer, falling back to
 * the player serializer on null, and may register events at once; subclasses implement Save, Load
 * and Reset and override the register hooks. Save only writes into the serializer while
 * ApplyChanges calls the serializer's own Save, so SaveAndApply does both in that order. The two
 * registration flags keep each hook from running twice and tell the finalizer what to undo.
 */
using System;


namespace Game
{
    /// <summary> Base class for save state classes.</summary>
    public abstract class SaveBase : ISaveable
    {
        public abstract void Save();

        public abstract void Load();

        public abstract void Reset();

        /// <summary>
        /// Weak, so a component does not keep its SaveData alive; parent returns null once it is
        /// collected or if never set.
        /// </summary>
        protected WeakReference weakParentReference;

        private WeakReference weakGameModeParentReference;

        /// <summary>
        /// ShouldTryRegisterEventsInConstructor and RegisterEvents run as virtual calls before the
        /// subclass constructor body, so overrides must not rely on subclass fields set there.
        /// </summary>
        protected SaveBase(Serializer save, bool isPlainData)
        {
            SetSerializer(save);
            this.isPlainData = isPlainData;
            hasRegisteredEvents = false;
            hasRegisteredActiveGameModeEvents = false;
            if (ShouldTryRegisterEventsInConstructor())
            {
                TryRegisterEvents();
            }
        }

        /// <summary>
        /// Sets nothing: saveSerializer stays null, HasSerializer is false and no events are
        /// registered.
        /// </summary>
        protected SaveBase(Serializer save, bool isPlainData, bool hasDummySerializer)
        {
        }

        protected Serializer saveSerializer { get; private set; }
        protected bool isPlainData { get; private set; }
        protected bool hasRegisteredEvents { get; private set; }
        protected bool hasRegisteredActiveGameModeEvents { get; private set; }

        /// <summary>
        /// Undoes whichever registrations the flags record when the object is finalized.
        /// </summary>
        ~SaveBase()
        {
            if (hasRegisteredEvents)
            {
                UnregisterEvents();
            }

            if (hasRegisteredActiveGameModeEvents)
            {
                TryUnregisterActiveGameModeEvents();
            }
        }

        protected bool HasSerializer
        {
            get { return saveSerializer != null; }
        }

        private void SetSerializer(Serializer save)
        {
            // Null falls back to the player serializer
            if (save == null)
            {
                // Logs an error but still continues with the fallback.
                UnityEngine.Debug.LogError("SaveBase.SetSerializer(): No save serializer given, using only fallback version!");
                save = Seriously.Framework.Save.GetSerializer("player");
            }
            saveSerializer = save;
        }

        #region Parent SaveData functions

        protected SaveData parent
        {
            get { return weakParentReference != null ? weakParentReference.Target as SaveData : null; }

        }

        public void SetParentSave(SaveData parentSave)
        {
            // A null parent is rejected with an error and any previous reference is kept.
            if (parentSave != null)
            {
                weakParentReference = new WeakReference(parentSave);
            }
            else
            {
                UnityEngine.Debug.LogError("Null parent save given to SaveBase.SetParentSave()!");
            }
        }

        #endregion
        #region Parent Game Mode functions

        protected GameMode gameModeParent
        {
            get { return weakGameModeParentReference != null ? weakGameModeParentReference.Target as GameMode : null; }
        }

        internal void SetParentGameMode(GameMode modeParent)
        {
            if (modeParent != null)
            {
                // Replaces the weak reference only when the parent changes.
                if (gameModeParent != modeParent)
                {
                    weakGameModeParentReference = new WeakReference(modeParent);
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Null parent GameMode given to SaveBase.SetParentGameMode()!");
            }
        }

        #endregion

        #region Subclassing support
        public virtual void CleanupInvalidSaveData() { }

        #region Event Registering

        protected void TryRegisterEvents()
        {
            // Plain-data instances never register; the flag is set before the hook, so a
            // re-entrant call does nothing.
            if (!hasRegisteredEvents && !isPlainData)
            {
                hasRegisteredEvents = true;
                RegisterEvents();
            }
        }

        protected virtual bool ShouldTryRegisterEventsInConstructor()
        {
            return true;
        }

        protected virtual void RegisterEvents() { }

        protected virtual void UnregisterEvents() { }

        protected virtual void RegisterActiveGameModeEvents() { }

        protected virtual void UnregisterActiveGameModeEvents() { }

        public void TryRegisterActiveGameModeEvents()
        {
            if (!hasRegisteredActiveGameModeEvents && !isPlainData)
            {
                hasRegisteredActiveGameModeEvents = true;
                RegisterActiveGameModeEvents();
            }
        }

        public void TryUnregisterActiveGameModeEvents()
        {
            if (hasRegisteredActiveGameModeEvents)
            {
                // Flag cleared before the hook, mirroring TryRegisterActiveGameModeEvents.
                hasRegisteredActiveGameModeEvents = false;
                UnregisterActiveGameModeEvents();
            }
        }

        #endregion

        public virtual void OnInitialLoadDone() { }

        #endregion
        #region Common Methods

        public void ApplyChanges()
        {
            saveSerializer.Save();
        }

        public void ApplyChangesDeferred(float maxDelay = 0f)
        {
            saveSerializer.SaveDeferred(maxDelay);
        }

        public void SaveAndApply()
        {
            // Save writes values into the serializer first, and ApplyChanges then persists them.
            Save();
            ApplyChanges();
        }

        public void SaveAndApplyDeferred(float maxDelay = 0f)
        {
            // Same as SaveAndApply, but passes maxDelay to the serializer's SaveDeferred instead
            // of saving at once.
            Save();
            ApplyChangesDeferred(maxDelay);
        }

        public void ResetAndApply()
        {
            Reset();
            ApplyChanges();
        }

        public bool IsUsingSerializer(Serializer serializer)
        {
            return saveSerializer == serializer;
        }

        #endregion
    }
}
