/*
 * Base for one-time tutorials. Each subclass supplies an id and a coroutine, and Show runs that
 * coroutine unless the id has been marked shown. Begin lets a run start only if the tutorial is
 * not already running, has not been shown, is in main mode when required, and passes Initialize.
 * It then records the run in an instance flag and a static set. When the coroutine finishes, End
 * clears the running state and, unless the run failed or asked for a re-run, records the id as
 * shown and raises onShown. Static sets also track which ids are pending, and a static map records
 * which type registered each id.
 */
using UnityEngine;
using System;

using System.Collections.Generic;
using System.Collections;

namespace Game
{
    public abstract class Tutorial : MonoBehaviour
    {
        protected abstract TutorialId GetId();

        protected abstract IEnumerator TutorialRoutine();

        public bool isRunning
        {
            get;
            private set;
        }

        protected bool hasRunFailed = false;
        protected bool needsReRun = false;

        public static Action<TutorialId> onShown;

        /// <summary>
        /// True while any tutorial, across all instances, is between Begin and either End or being
        /// disabled.
        /// </summary>
        public static bool HasCertainlyRunningTutorial { get { return certainlyRunningTutorials.Count > 0; } }

        private static HashSet<TutorialId> pendingTutorials = new HashSet<TutorialId>();
        private static HashSet<TutorialId> certainlyRunningTutorials = new HashSet<TutorialId>();
        private static Dictionary<TutorialId, Type> idsToTypes = new Dictionary<TutorialId, Type>();

        private void Awake()
        {
            // Registration runs before OnAwake; if it never ran for an id, EnsureRegisteredType
            // logs an error in Begin.
            RegisterCurrentTypeForId();
            OnAwake();
        }

        protected virtual bool IsAllowedOnlyInMainMode()
        {
            return true;
        }

        protected virtual bool Initialize()
        {
            return true;
        }

        protected virtual void OnAwake()
        {
        }

        /// <summary>
        /// Disabling mid-run stops the coroutine without calling End, so the id is not marked
        /// shown; the battle pause keyed by GetPauseId is passed to EnsureResume.
        /// </summary>
        protected virtual void OnDisable()
        {
            StopAllCoroutines();
            isRunning = false;
            certainlyRunningTutorials.Remove(GetId());
            LocalPlayer.data.battleState.EnsureResume(GetPauseId());
        }

        protected virtual void OnReshowAttempt()
        {
        }

        protected virtual void RollbackAfterTutorialFailure()
        {
        }

        protected void RegisterCurrentTypeForId()
        {
            TutorialId id = GetId();
            Type type = GetType();

            // The same id from the same type, such as a second instance, passes silently; a
            // different type only logs an error, and the first mapping is kept.
            if (idsToTypes.TryGetValue(id, out Type previousType))
            {
                if (!type.Equals(previousType))
                {
                    string errorMessage = "Tutorial Id is used by different tutorials of types '"+type.ToString()+"' and '"+previousType.ToString()+"'!";
                    Debug.LogError(errorMessage, this);
                }
            } else
            {
                idsToTypes.Add(id, type);
            }
        }

        private void EnsureRegisteredType()
        {
            TutorialId id = GetId();
            Type type = GetType();

            if (!idsToTypes.ContainsKey(id))
            {
                string errorMessage = "RegisterCurrentTypeForId() or base.Awake() not called for type '" + type.ToString() + "' & id '" + id.ToString() + "'!";
                Debug.LogError(errorMessage, this);
            }
        }

        public bool Show()
        {
            if (Begin())
            {
                // Begin has already set isRunning, so a second Show during this run is refused.
                StartCoroutine(ShowRoutine());

                return true;
            }

            return false;
        }

        protected IEnumerator ShowRoutine()
        {
            // Both flags are cleared before each run; the subclass routine sets them to change
            // what End does.
            hasRunFailed = false;
            needsReRun = false;
            yield return StartCoroutine(TutorialRoutine());

            End();
        }

        protected bool Begin()
        {
            TutorialId id = GetId();

            if (isRunning)
            {
                Debug.LogWarning("Tutorial '" + id + "' already running!", this);
                return false;
            }

            EnsureRegisteredType();

            if (HasBeenShown(id))
            {
                Debug.Log("Tutorial '" + id + "' already shown, skipping!", this);

                OnReshowAttempt();

                return false;
            }

            if (!LocalPlayer.data.modes.IsInMainMode && IsAllowedOnlyInMainMode())
            {
                Debug.Log("Tutorial '" + id + "' is allowed only in main mode; skipping!", this);

                return false;
            }

            if (!Initialize())
            {
                Debug.Log("Tutorial '" + id + "' initialization failed / prerequirements not met; skipping!", this);

                return false;
            }

            isRunning = true;
            certainlyRunningTutorials.Add(id);

            return true;
        }

        protected void End()
        {
            TutorialId id = GetId();

            // This only logs a warning; End still continues and may mark the id shown.
            if (!isRunning)
            {
                Debug.LogWarning("Trying to end non-running tutorial with id '" + id + "'!", this);
            }

            certainlyRunningTutorials.Remove(id);
            isRunning = false;

            // A failed run returns before SetShown, so a later Show can try again after the
            // rollback.
            if (hasRunFailed)
            {
                Debug.LogWarning("Running tutorial with id '"+id+"' failed! Tutorial won't be marked as shown, and changes are rolled back.", this);
                RollbackAfterTutorialFailure();
                return;
            }

            // A re-run request skips marking the tutorial shown and skips onShown, without any
            // rollback.
            if (needsReRun)
            {
                return;
            }

            bool isSetSuccesfully = SetShown(id);
            if (!isSetSuccesfully)
            {
                Debug.LogWarning("Cannot set tutorial with id '"+id+"' shown!", this);
            }

            if (onShown != null)
            {
                onShown(id);
            }
        }

        protected void Reset()
        {
            Reset(GetId());
        }

        protected string GetPauseId()
        {
            // The key is built from the id, so each tutorial id has its own pause entry.
            return "Tutorial_" + GetId().ToString();
        }

        public static bool HasBeenShown(TutorialId id)
        {
            return LocalPlayer.data.tutorials.HasBeenShown(id);
        }

        public static bool SetShown(TutorialId id)
        {
            return LocalPlayer.data.tutorials.SetShown(id);
        }

        protected static void Reset(TutorialId id)
        {
            LocalPlayer.data.tutorials.Reset(id);
        }

        public static void MarkPending(TutorialId id)
        {
            if (!pendingTutorials.Contains(id))
            {
                pendingTutorials.Add(id);
            }
        }

        public static bool IsPending(TutorialId id)
        {
            return pendingTutorials.Contains(id);
        }

        public static bool ConsumePending(TutorialId id)
        {
            // The && short-circuits, so Remove runs only for a pending id, and the result is true
            // only when that id was removed.
            return IsPending(id) && pendingTutorials.Remove(id);
        }

        public bool TryShowPending()
        {
            TutorialId id = GetId();
            // Show is tried only for a pending id, and the pending mark is consumed only if Show
            // started the tutorial; a tutorial that is skipped stays pending.
            return IsPending(id) && Show() && ConsumePending(id);
        }
    }
}
