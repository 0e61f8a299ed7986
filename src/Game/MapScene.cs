/*
 * Drives the map scene's lifecycle: it records whether the map was shown in the current session,
 * sends the player back to battle when the app resumes with offline treasure waiting, and runs the
 * world reset and exit flows that end in loading the battle scene. The static constructor and the
 * instance handlers both hook GameLoader's open and close events. The close handler records
 * whether a store purchase was under way, so that the next open does not treat returning from a
 * purchase as a normal resume.
 */
using UnityEngine;

namespace Game
{
    public class MapScene : MonoBehaviour
    {
        /// <summary>
        /// Static, so it outlives scene instances; it is set on enable and on game open, and
        /// cleared whenever the game closes.
        /// </summary>
        public static bool hasVisitedInSession { get; private set; }

        public MapUI mapUI;
        public CanvasGroupToggler fadeToggler;
        public MapSceneAnimator sceneAnimator;

        public static System.Action onEnterView;
        public static System.Action onResetStarted;

        /// <summary>
        /// Written on every game close and read on the next open, so the order close-then-open
        /// matters.
        /// </summary>
        private bool wasSuspendedForPurchase;

        static MapScene()
        {
            hasVisitedInSession = false;
            // Registered once per app domain and never removed, so the flag is cleared on close
            // even when no MapScene exists.
            GameLoader.onGameClosed += (bool isPausing) =>
            {
                hasVisitedInSession = false;
            };
        }

        void Awake()
        {
            wasSuspendedForPurchase = false;
            // These handlers are paired with the removals in OnDestroy; without those removals, a
            // destroyed scene would still receive events.
            GameLoader.onGameOpened += OnGameOpened;
            GameLoader.onGameClosed += OnGameClosed;
        }

        void OnDestroy()
        {
            GameLoader.onGameOpened -= OnGameOpened;
            GameLoader.onGameClosed -= OnGameClosed;
        }

        void OnEnable()
        {
            hasVisitedInSession = true;
        }

        void OnDisable()
        {
            // Cancels a pending deferred battle-scene load started by OnGameOpened.
            StopAllCoroutines();
        }

        void Start()
        {
            if (onEnterView != null)
                onEnterView();

            LocalPlayer.friends.GetUpdatedFriendProfileList(false);
        }

        /// <summary>
        /// True only when the main mode holds offline treasure, the player should not launch from
        /// the map scene, and no popup is open; if any one of these fails, the player stays on the
        /// map.
        /// </summary>
        public static bool ShouldMoveToBattleSceneOnResume(SaveData saveData)
        {
            var mainSaveMode = saveData.modes.main;
            return mainSaveMode.offlineTreasure.hasTreasure &&
                !LocalPlayer.ShouldLaunchGameFromMapScene(saveData) &&
                !PopupBase.IsAnyPopupVisible();
        }

        private void OnGameOpened(bool wasInBackground)
        {
            hasVisitedInSession = true;
            // Only a resume from background counts, and a close that happened during a purchase
            // skips the jump.
            if (wasInBackground && !wasSuspendedForPurchase && ShouldMoveToBattleSceneOnResume(LocalPlayer.data))
            {
                // The fade is shown at once so the map is covered while the deferred load waits.
                fadeToggler.SetVisibleImmediate();
                StartCoroutine(LoadBattleSceneDeferred());
            }
        }

        private void OnGameClosed(bool isPausing)
        {
            UnityIAPInitializer iAPInitializer = UnityIAPInitializer.Instance();
            // With no IAP initializer present, the close is treated as not being a purchase.
            wasSuspendedForPurchase = iAPInitializer != null && iAPInitializer.IsPurchaseInProgress;
        }

        System.Collections.IEnumerator LoadBattleSceneDeferred()
        {
            // Input stays blocked for one frame plus 0.1 seconds, then the battle scene load is
            // requested.
            CustomInputFilter.SetAllInputBlock(true);
            yield return null;
            yield return new WaitForSeconds(0.1f);
            CustomInputFilter.SetAllInputBlock(false);
            SceneDirector.Instance().LoadBattleScene();
        }

        /// <summary>
        /// Does nothing once the highest main progression stage is won. Otherwise progress jumps to
        /// the main track. A new location starts its run and may play an entry cutscene before the
        /// cloud-transition battle load; any other stage loads battle straight away.
        /// </summary>
        public static void Exit()
        {
            Progress progress = LocalPlayer.data.progress;

            if (!progress.HasWonMaxMainProgressionStage())
            {
                progress.JumpToMainProgress();

                bool startingNewLocation = progress.IsNextStartingNewLocation();

                if (startingNewLocation)
                {
                    progress.StartLocationRun();
                    TryShowLocationCutscene(progress.stageNumber, (bool unused) =>
                    {
                        SceneDirector.Instance().LoadBattleSceneWithCloudTransition();
                    });
                }
                else
                {
                    SceneDirector.Instance().LoadBattleSceneWithCloudTransition();
                }
            }
        }

        /// <summary>
        /// The world reset, once the journey has reached the portal stage: the map plays its reset,
        /// the journey resets through the portal at the animation's midpoint, and its end leaves
        /// for the battle.
        /// </summary>
        public void OnResetButtonPressed()
        {
            if (LocalPlayer.data.portal.CanActivate())
            {
                // Listeners hear of the reset before the animation is triggered.
                if (onResetStarted != null)
                    onResetStarted();

                sceneAnimator.ShowResetAnimation(Exit, () => LocalPlayer.data.portal.Activate());
            }
        }

        /// <summary>
        /// Calls onFinished with false immediately unless three things hold: a cutscene exists for
        /// the stage, the stage is not below maxStageNumber, and the cutscene overrides its intro
        /// scene. In that case RideIntroCutscene receives onFinished instead. Example: stage 12
        /// with maxStageNumber 15 skips the cutscene.
        /// </summary>
        private static void TryShowLocationCutscene(int stageNumber, System.Action<bool> onFinished)
        {
            Progress progress = LocalPlayer.data.progress;

            LocationEnterData.LocationCutscene cutscene = LocationEnterData.GetLocationCutsceneByStage(stageNumber);
            if (cutscene != null && stageNumber >= progress.maxStageNumber)
            {
                // overridden location entry cutscene
                if (cutscene.HasIntroSceneOverride())
                {
                    RideIntroCutscene.TryShowCutscene(new RideIntroCutscene.CutsceneInfo()
                    {
                        sceneName = cutscene.introSceneName,
                        cutsceneData = cutscene,
                        onFinished = onFinished
                    });
                }
                else
                {
                    onFinished.Invoke(false);
                }
            }
            else
            {
                onFinished.Invoke(false);
            }
        }
    }
}
