/*
 * Base for popups that each live in their own scene, loaded additively on first spawn and then
 * reused or unloaded. A static dictionary keyed by scene name tracks each popup's instance,
 * spawning flag and content. Spawn either re-initializes a live instance or starts the scene load;
 * Awake in the loaded scene then registers the instance, shows it and calls InitContent. A static
 * linked list keeps visible popups in the order they were shown, and the last one gets back-button
 * presses. Queued spawn requests are drained in the game loader's late update and spawn only when
 * nothing is visible or loading.
 */
using UnityEngine;
using UnityEngine.Assertions;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace Game
{
    public abstract class PopupBase : MonoBehaviour
    {
        /// <summary>
        /// Per-scene bookkeeping that lasts while the scene loads: contentToSpawn is set before the
        /// load and copied to currentContent once the popup registers.
        /// </summary>
        public class PopupInstance
        {
            public PopupBase instance;
            /// <summary>
            /// True from the scene load request until the popup registers in Awake; while it is
            /// set, back presses are swallowed and queued spawns wait.
            /// </summary>
            public bool isSpawning;
            public DateTime spawnTime;
            public Content contentToSpawn;
            public Content currentContent;
            public string sceneName;

            public PopupInstance(string sceneName)
            {
                instance = null;
                isSpawning = false;
                spawnTime = DateTime.MinValue;
                contentToSpawn = null;
                currentContent = null;
                this.sceneName = sceneName;

                if (sceneName == string.Empty)
                {
                    Debug.LogError("Empty scene name for a popup!");
                }
            }
        }

        /// <summary>
        /// A queued spawn; the highest priority wins, and ties go to the earliest request queued.
        /// </summary>
        public class SpawnRequest
        {
            public string sceneName;
            public Content content;
            public int priority;
        }

        /// <summary>
        /// onDone receives true on a successful close and is cleared after its first call, so it
        /// fires at most once for each content object.
        /// </summary>
        public class Content
        {
            public Action<bool> onDone;
        }

        public Animator appearAnimator;

        /// <summary>
        /// When true, hiding deactivates the GameObject instead of unloading the scene.
        /// </summary>
        protected bool pool = false;

        /// <summary>
        /// Keyed by scene name; an entry is removed when its popup's scene is unloaded.
        /// </summary>
        protected static Dictionary<string, PopupInstance> popups = new Dictionary<string, PopupInstance>();
        /// <summary>
        /// Requests collect between late updates; requests not chosen when the queue is drained are
        /// discarded.
        /// </summary>
        private static List<SpawnRequest> spawnRequests = new List<SpawnRequest>();
        /// <summary>
        /// Kept in the order popups were shown: Last is the topmost popup for back handling and is
        /// closed first by ForceCloseAllPopups.
        /// </summary>
        private static LinkedList<PopupBase> visiblePopups = new LinkedList<PopupBase>();
        
        /// <summary>
        /// When true, OnDisable schedules an unload of unused assets.
        /// </summary>
        protected bool unloadAssetsOnDisable = true;

        /// <summary>
        /// True when content was re-initialized while this popup was already visible, and false
        /// after a fresh load.
        /// </summary>
        protected bool isInitOverVisiblePopup
        {
            get;
            private set;
        }

        /// <summary>
        /// The static constructor hooks spawn-queue processing into the game loader's late update
        /// the first time the type is used.
        /// </summary>
        static PopupBase()
        {
            GameLoader.onLateUpdate += OnLateUpdate;
        }

        protected abstract string GetSceneName();
        protected abstract void InitContent(Content contentToSpawn);

        /// <summary>
        /// Matches the exact runtime type, so subclasses of PopupType do not count.
        /// </summary>
        public static bool IsVisible<PopupType>() where PopupType : PopupBase
        {
            foreach (PopupBase visiblePopup in visiblePopups)
            {
                if (visiblePopup != null && typeof(PopupType) == visiblePopup.GetType())
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsAnyPopupVisible()
        {
            return visiblePopups.Count > 0;
        }

        public static bool IsAnyPopupSpawning ()
        {
            foreach (PopupInstance instance in popups.Values)
            {
                if (instance.isSpawning)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the press was used. While any popup is loading, presses are swallowed;
        /// otherwise the topmost popup handles the press.
        /// </summary>
        public static bool ConsumeBackButtonPress ()
        {
            if (IsAnyPopupSpawning ()) {
                // While spawning, consume all back button inputs
                return true;
            }
            if (visiblePopups.Count > 0 && visiblePopups.Last != null)
            {
                visiblePopups.Last.Value.HandleBackButton();
                return true;
            }
            return false;
        }

        protected virtual void HandleBackButton()
        {
            ForceClose();
        }

        protected bool IsMarkedVisible()
        {
            foreach (PopupBase visiblePopup in visiblePopups)
            {
                if (visiblePopup == this)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only queues the request; the spawn happens at a later late-update drain, once no popup
        /// is visible or loading.
        /// </summary>
        protected static void RequestSpawn(string sceneName, Content content, int priority = 0)
        {
            RequestSpawn(new SpawnRequest
            {
                sceneName = sceneName,
                content = content,
                priority = priority
            });
        }

        protected static void RequestSpawn (SpawnRequest spawnRequest)
        {
            // A null request or an empty scene name is rejected with an error log.
            if (spawnRequest != null && spawnRequest.sceneName != string.Empty)
            {
                spawnRequests.Add(spawnRequest);
            }
            else
            {
                Debug.LogError("Invalid popup spawn request!");
            }
        }

        /// <summary>
        /// Three cases: a live instance is re-initialized and shown again, noting whether it was
        /// already visible; with no instance and no load pending, the scene is loaded additively;
        /// if a load is already pending, only the content is replaced, so the latest content is
        /// used when the scene registers.
        /// </summary>
        protected static void Spawn(string sceneName, Content content)
        {
            if (sceneName == string.Empty)
            {
                Debug.LogError("Popup spawning requires a scene name!");
                return;
            }

            PopupInstance instance = GetPopupInstance(sceneName);
            instance.contentToSpawn = content;
            if (instance.instance != null)
            {
                instance.currentContent = instance.contentToSpawn;
                instance.instance.isInitOverVisiblePopup = instance.instance.IsMarkedVisible();
                instance.instance.InitContent(instance.contentToSpawn);
                instance.instance.ShowPopup();
            }
            else if (!instance.isSpawning)
            {
                instance.isSpawning = true;
                instance.spawnTime = DateTime.UtcNow;
                SceneManager.LoadScene(instance.sceneName, LoadSceneMode.Additive);
            }
        }

        /// <summary>
        /// With shouldCreateNew false, returns null for an unknown scene instead of adding an
        /// entry.
        /// </summary>
        private static PopupInstance GetPopupInstance (string sceneName, bool shouldCreateNew = true)
        {
            if (popups == null)
            {
                popups = new Dictionary<string, PopupInstance>();
            }
            PopupInstance instance;
            if (!popups.TryGetValue(sceneName, out instance))
            {
                if (shouldCreateNew)
                {
                    instance = new PopupInstance(sceneName);
                    popups.Add(sceneName, instance);
                }
                else
                {
                    instance = null;
                }
            }
            return instance;
        }

        /// <summary>
        /// Adds an entry for the scene if none exists, and returns an instance that stays null
        /// until the scene's popup has registered.
        /// </summary>
        protected static PopupBase GetBaseInstance(string sceneName)
        {
            return GetPopupInstance(sceneName).instance;
        }

        /// <summary>
        /// The popup is shown here only when a spawn is pending. InitContent runs after the
        /// instance is stored, so it receives the content that was passed to Spawn.
        /// </summary>
        protected void RegisterPopupOnAwake()
        {
            PopupInstance instance = GetPopupInstance(GetSceneName());
            if (instance.isSpawning)
            {
                isInitOverVisiblePopup = false;
                ShowPopup();
                instance.isSpawning = false;
            }
            instance.instance = this;
            instance.currentContent = instance.contentToSpawn;
            InitContent(instance.contentToSpawn);
        }

        /// <summary>
        /// Keeps each popup in the list at most once and appends it on show, so list order follows
        /// show order; afterwards the first null entry, if any, is removed.
        /// </summary>
        protected void MarkVisible(bool isVisible)
        {
            if (isVisible)
            {
                if (!visiblePopups.Contains(this))
                {
                    visiblePopups.AddLast(this);
                }
            }
            else
            {
                visiblePopups.Remove(this);
            }
            visiblePopups.Remove((PopupBase)null);
        }

        /// <summary>
        /// Closes popups from the top down and stops at the first one that refuses, returning
        /// false.
        /// </summary>
        public static bool ForceCloseAllPopups()
        {
            bool allSuccessfullyClosed = true;
            for (LinkedListNode<PopupBase> popupNode = visiblePopups.Last, previousNode; popupNode != null; popupNode = previousNode)
            {
                // Closing takes the node out of the list, so the next one is found first.
                previousNode = popupNode.Previous;
                PopupBase popup = popupNode.Value;
                if (!popup.ForceClose())
                {
                    allSuccessfullyClosed = false;
                    break;
                }
            }
            return allSuccessfullyClosed;
        }

        /// <summary>
        /// Subclasses can refuse through CanForceClose; a forced close reports failure to onDone.
        /// </summary>
        protected bool ForceClose()
        {
            bool canClose = CanForceClose();
            if (canClose)
            {
                Close(false);
            }
            return canClose;
        }

        /// <summary>
        /// Private, so subclasses hook in through OnAwake; InitContent therefore runs before
        /// OnAwake and before the camera is assigned.
        /// </summary>
        private void Awake()
        {
            RegisterPopupOnAwake();
            SearchAndAssignCamera();
            OnAwake();
        }

        protected virtual bool CanForceClose()
        {
            return true;
        }

        protected virtual void OnAwake()
        {

        }

        protected virtual bool IsUsingSeparateCamera()
        {
            return false;
        }

        /// <summary>
        /// Points the first root canvas found under the popup at the shared main UI camera and
        /// deactivates the camera it used before. If that shared camera is missing, an error is
        /// logged only for screen-space-camera canvases.
        /// </summary>
        private void SearchAndAssignCamera()
        {
            if (IsUsingSeparateCamera())
            {
                return;
            }

            Canvas canvas = null;
            Canvas[] canvases = GetComponentsInChildren<Canvas>();
            if (canvases != null)
            {
                for (int i = 0; i < canvases.Length; i++)
                {
                    if (canvases[i] != null && canvases[i].isRootCanvas)
                    {
                        canvas = canvases[i];
                        break;
                    }
                }
            }

            if (canvas != null)
            {
                Camera originalCam = canvas.worldCamera;

                MainUICamera mainUICamera = MainUICamera.Instance;
                Camera cam = mainUICamera != null ? mainUICamera.GetComponent<Camera>() : null;
                if (cam != null)
                {
                    canvas.worldCamera = cam;

                    if (originalCam != cam && originalCam != null)
                    {
                        originalCam.gameObject.SetActiveChecked(false);
                    }
                }
                else if (canvas.renderMode == RenderMode.ScreenSpaceCamera)
                {
                    Debug.LogError("Popup UI Camera is missing!");
                }
            }
            else
            {
                Debug.LogError("Popup canvas is null!");
            }
        }

        /// <summary>
        /// Any disabling, including a scene unload, removes the popup from the visible list.
        /// </summary>
        protected virtual void OnDisable()
        {
            MarkVisible(false);

            if (unloadAssetsOnDisable)
            {
                Utils.UnloadUnusedAssetsAfterOneFrame();
            }
        }

        protected void ShowPopup()
        {
            gameObject.SetActiveChecked(true);
            MarkVisible(true);
            AnimateAppear();
            OnShowPopup();
        }

        protected virtual void OnShowPopup()
        {

        }

        /// <summary>
        /// Does not create an entry. Because onDone is cleared after the call, HidePopup's later
        /// call with false does nothing after Close has already reported a result.
        /// </summary>
        protected void TriggerOnDoneEvent (bool isSuccess)
        {
            PopupInstance instance = GetPopupInstance(GetSceneName(), false);
            if (instance != null && instance.currentContent != null && instance.currentContent.onDone != null)
            {
                instance.currentContent.onDone(isSuccess);
                instance.currentContent.onDone = null;
            }
        }

        protected virtual void OnClose(bool isSuccess)
        {
        }

        /// <summary>
        /// Order: OnClose, then onDone with the result, then an immediate hide.
        /// </summary>
        protected virtual void Close (bool isSuccess = false)
        {
            OnClose(isSuccess);

            TriggerOnDoneEvent(isSuccess);
            
            HidePopup();
        }
        /// <summary>
        /// Overload that also force-closes every other visible popup after closing this one.
        /// </summary>
        protected void Close(bool closeAllPopups, bool isSuccess = false)
        {
            Close(isSuccess);
            if (closeAllPopups) ForceCloseAllPopups();
        }
        /// <summary>
        /// Same as Close, but the hide waits for the animator's hide trigger; the animation must
        /// call OnAnimHideFinished, unless there is no animator.
        /// </summary>
        protected void AnimatedClose(bool isSuccess)
        {
            OnClose(isSuccess);

            TriggerOnDoneEvent(isSuccess);
            
            AnimatedHidePopup();
        }

        protected void AnimateAppear()
        {
            if (appearAnimator != null)
            {
                appearAnimator.SetTrigger("appear");
            }
        }

        protected void AnimatedHidePopup()
        {
            if (appearAnimator != null)
            {
                appearAnimator.SetTrigger("hide");
            }
            else
            {
                HidePopup();
            }
        }

        /// <summary>
        /// Unloads the scene through Utils.Invoke with zero delay and drops its entry, unless the
        /// popup is pooled or a load is pending, in which case it is only deactivated. OnHidePopup
        /// runs in both cases.
        /// </summary>
        protected void HidePopup()
        {
            TriggerOnDoneEvent(false);
            
            MarkVisible(false);
            
            string sceneName = GetSceneName();
            PopupInstance instance = GetPopupInstance(sceneName, false);
            if (instance == null || (!instance.isSpawning && !pool))
            {
                Utils.Invoke(() =>
                {
                    popups.Remove(sceneName);
                    SceneManager.UnloadScene(sceneName);
                }, 0f);
            }
            else
            {
                gameObject.SetActiveChecked(false);
            }
            
            OnHidePopup();
        }
        
        protected virtual void OnHidePopup()
        {
        }

        /// <summary>
        /// Reflects only whether the GameObject itself is active, not whether the popup is in the
        /// visible list.
        /// </summary>
        public bool IsShowing ()
        {
            return gameObject.activeSelf;
        }

        public virtual void OnCloseButtonPressed()
        {
            AnimatedClose(false);
        }

        public virtual void OnOkButtonPressed()
        {
            AnimatedClose(true);
        }

        /// <summary>
        /// Called at the end of the hide animation to finish what AnimatedHidePopup started.
        /// </summary>
        public void OnAnimHideFinished()
        {
            HidePopup();
        }

        private static void OnLateUpdate(float dt)
        {
            UpdateSpawnRequests();
        }
        /// <summary>
        /// Waits while any popup is visible or loading, and otherwise spawns the highest-priority
        /// request. The list is cleared in both cases, so requests made while a popup is showing
        /// are dropped.
        /// </summary>
        private static void UpdateSpawnRequests()
        {
            if (spawnRequests.Count > 0)
            {
                if (visiblePopups.First == null && !IsAnyPopupSpawning())
                {
                    // Starting from int.MinValue with a strict comparison keeps the first of equal
                    // priorities; for example, priorities 2, 5, 5 select the second request.
                    int highestPriority = int.MinValue;
                    int index = 0;
                    for (int i = 0; i < spawnRequests.Count; i++)
                    {
                        if (spawnRequests[i].priority > highestPriority)
                        {
                            highestPriority = spawnRequests[i].priority;
                            index = i;
                        }
                    }
                    SpawnRequest requestToSpawn = spawnRequests[index];
                    Spawn(requestToSpawn.sceneName, requestToSpawn.content);
                }
                spawnRequests.Clear();
            }
        }
    }
}
