using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
	/// Contains the logic for the scene the player enters to activate gachas with the Meteorb currency.
	/// NOTE: unlike most other "NeoScene" derived classes, this one does not fully transition into a different scene so we can keep the battle scene alive and active.
	/// This allows us to have a less taxing transition between both.
	public class ArkScene : MonoBehaviour
	{
		private static readonly string ARK_SCENE_NAME = "Ark";

		public Animator cameraAnimator;
		public ArkSceneUI mainArkUI;
		public ArkLevel[] arkLevels;
		public ArkPrizeAwarder prizeAwarder;
		public float fastForwardAnimationSpeed = 2.5f;
		public GameFTUEAction[] ftueExitActions;
		public RenderSettingsData renderSettings;
		public AnimationCurve fastForwardSpeedTween;

		public static Action<bool> onExitArk;
		public static Action onExitArkStarted;
		public static Action<int> onEnterLevel;
		public static Action onOpenArk;
		public static Action onNextLevelTransitionStarted;

		private int currentArkLevelIndex;
		private ArkLevel currentArkLevel;
		private Action onExitAnimationFinishedAction;
		private bool isSceneTouchInputOn;
		private bool hasQueuedNextLevelTransition;

		public static Action onOpenAnimationFinished;

		public bool IsOpen
		{
			get
			{
				return false;
			}
		}

		private static ArkScene instance;
		private static bool isSpawning;
		private static AsyncObjectLoader<ArkScene> asyncSceneLoader;

		/// <summary>
		/// Loads the scene additively so the battle scene stays loaded; the new instance registers
		/// itself in Awake. Repeat calls while a load is pending or after it finished do nothing.
		/// </summary>
		public static void Spawn()
		{
			if (instance != null || isSpawning)
			{
				return;
			}
			isSpawning = true;
			SceneManager.LoadScene(ARK_SCENE_NAME, LoadSceneMode.Additive);
		}

		public static ArkScene Instance()
		{
			return instance;
		}

		/// <summary>
		/// Every caller shares one loader, so handles requested before and during the load all
		/// resolve when Awake hands the instance to it. If the instance already exists, the handle
		/// resolves at once.
		/// </summary>
		public static AsyncLoadedObject<ArkScene> SpawnAsync()
		{
			if (asyncSceneLoader == null)
			{
				asyncSceneLoader = new AsyncObjectLoader<ArkScene>();
			}

			if (instance != null)
			{
				asyncSceneLoader.MakeLoaded(instance);
			}
			else if (!isSpawning)
			{
				isSpawning = true;
				SceneManager.LoadScene(ARK_SCENE_NAME, LoadSceneMode.Additive);
			}

			return new AsyncLoadedObject<ArkScene>(asyncSceneLoader);
		}

		private void Awake()
		{
			// Awake runs before isSpawning is cleared, so a Spawn call made between the load
			// request and this point is still ignored.
			instance = this;
			if (asyncSceneLoader != null)
			{
				asyncSceneLoader.MakeLoaded(instance);
			}
			isSpawning = false;
			Init();
		}
		
		private void Init()
		{
			currentArkLevelIndex = -1;
			currentArkLevel = null;
			isSceneTouchInputOn = true;
			hasQueuedNextLevelTransition = false;
		}

		private void Start()
		{
			InitLevels();
		}

		private void InitLevels()
		{
			ArkLevelStatsTable arkLevelStatsTable = SheetDataIndex.Instance().arkLevelStatsTable;
			for (int i = 0; i < arkLevels.Length; i++)
			{
				// Level stats entries are created from the end of the table, so we cut them off accordingly to only get the ones associated with the Ark levels found in this scene.
				ArkLevelStats arkLevelStats = i < arkLevelStatsTable.stats.Length ? arkLevelStatsTable.stats[i] : null;
				arkLevels[i].Initialize(arkLevelStats, prizeAwarder);
			}
		}

		private void OnEnable()
		{
			ArkLevel.onFinished += OnArkLevelFinished;
			ArkLevel.onOpenNextLevel += OnOpenNextArkLevel;
			ArkTouchController.onArkSlotClicked += OnArkSlotClicked;
		}

		private void OnDisable()
		{
			ArkLevel.onFinished -= OnArkLevelFinished;
			ArkLevel.onOpenNextLevel -= OnOpenNextArkLevel;
			ArkTouchController.onArkSlotClicked -= OnArkSlotClicked;
		}

		private void OnArkSlotClicked(ArkSlot arkSlot)
		{
			// Clicks are dropped while a full FTUE overlay is showing, while no level is current,
			// or while touch input is off.
			bool isShowingFtueTutorial = GameFTUEOverlay.HasInstance() && GameFTUEOverlay.Instance().IsShowingFullOverlay();
			if (isSceneTouchInputOn && !isShowingFtueTutorial && currentArkLevel != null && arkSlot != null)
			{
				bool actionSuccessful = currentArkLevel.ActivateArkSlot(arkSlot, ()=> AwardQueuedArkSlotPrize(arkSlot));
				// A successful activation turns touch input off so a second slot cannot start
				// during the animation; a failed one leaves input on.
				isSceneTouchInputOn = !actionSuccessful;
			}
		}

		private void AwardQueuedArkSlotPrize(ArkSlot arkSlot = null)
		{
			isSceneTouchInputOn = true;
		}

		private void ExitArkIfNecessary()
		{
			int pendingExitBlockers = 0;
			// The blocker count is always zero here, so the exit coroutine always starts.
			if (pendingExitBlockers == 0)
			{
				StartCoroutine(ExitArkForReset());
			}
		}

		private IEnumerator ExitArkForReset()
		{
			// Waits one frame so listeners of onOpenAnimationFinished run before the exit begins.
			yield return null;
			ExitArk();
			// The UI stays visible for two seconds after the exit starts, then it is hidden.
			yield return new WaitForSeconds(2f);
			mainArkUI.HideUI();
		}

		private void Update()
		{
		}

		public bool TryOpenArk()
		{
			return false;
		}
		
		private bool EnterOpenedArk()
		{
			return false;
		}

		/// Sets the entry view state so that the transition to it be the Level 0 one.
		/// For use as parameter for the SafeTransitionToArk method of BattleScene.
		public void PrepareEntryView()
		{
			gameObject.SetActive(true);
			cameraAnimator.Play("Init");
		}

		/// Transitions the view to that of an activated Ark.
		public void EnterArk(bool skipTutorials = false)
		{
			gameObject.SetActive(true);
			onExitAnimationFinishedAction = null;
			isSceneTouchInputOn = false;

			int preferredIndex = 0;
			cameraAnimator.Play("Init");
			EnterArkLevel(preferredIndex);
		}

		/// Transitions the view into a different level. Ignores the request if the target is same as the current.
		public void EnterArkLevel(int arkLevelIndex)
		{
			// Ensuring that we don't overflow the limits for this scene.
			arkLevelIndex = Mathf.Clamp(arkLevelIndex, 0, arkLevels.Length - 1);
			if (currentArkLevelIndex != arkLevelIndex)
			{
				// We only need to offer a transition if we actually were on a level before!
				ExitCurrentView();
				currentArkLevelIndex = arkLevelIndex;
				currentArkLevel = arkLevels[currentArkLevelIndex];
				
				currentArkLevel.EnterView();

				if (onEnterLevel != null)
				{
					onEnterLevel(arkLevelIndex);
				}
			}
		}

		private void EnterNextArkLevel()
		{
			// Past the last level the clamp maps the request back to the current index, so nothing
			// happens.
			EnterArkLevel(currentArkLevelIndex + 1);
		}

		private bool IsOnLastArkLevel()
		{
			return currentArkLevelIndex == arkLevels.Length - 1;
		}

		private void OnArkLevelFinished()
		{
			ExitArk();
		}

		private void OnOpenNextArkLevel()
		{
			EnterNextArkLevel();
		}

		/// Transitions the view into a state where no Ark level is active. This does not affect the Ark state itself.
		private void ExitCurrentView()
		{
			if (currentArkLevel != null)
			{
				currentArkLevel.ExitView();
				currentArkLevel = null;
				currentArkLevelIndex = -1;
			}
		}

		/// Transitions the view into a state where no Ark level is active. This does not affect the Ark state itself.
		private void ExitArk()
		{
			if (onExitArkStarted != null)
			{
				onExitArkStarted();
			}

			ExitCurrentView();
			// Every level is reset to closed, including levels that were never entered.
			for (int i = 0; i < arkLevels.Length; i++)
			{
				arkLevels[i].InitOpenState(false);
			}
		}

		/// The cleanup step that happens on the BattleScene after we exit the Ark scene and it has finished cleaning-up and transitioning.
		/// wasOpened indicates if the transition resulted in the Ark entering its opened state. Both the current open state and wasOpened may be false if the user opened a panel but has no unlockable powers
		private void OnExitArk(bool wasOpened)
		{
			if (onExitArk != null)
			{
				onExitArk(wasOpened);
			}
		}

		public void FastForwardEntryAnimation()
		{
			// The first reset never fast-forwards, so the counter must be at least 2.
			if (LocalPlayer.data.counters.Get(CounterType.Resets) <= 1)
			{
				return;
			}
			StartCoroutine(FastForwardUpdateRoutine());
		}

		private IEnumerator FastForwardUpdateRoutine()
		{
			float startSpeed = fastForwardAnimationSpeed;

			AnimatorStateInfo currentAnimationState = cameraAnimator.GetCurrentAnimatorStateInfo(0);
			// Time left in the current state, divided by half the start speed. Example: a 4s clip
			// at normalizedTime 0.5 with speed 2.5 gives 2 / 1.25 = 1.6s.
			float duration = (currentAnimationState.length - (currentAnimationState.normalizedTime * currentAnimationState.length)) / (startSpeed / 2.0f);
			float timer = 0f;
			while(timer < duration)
			{
				timer += Time.deltaTime;
				// The curve runs from speed 2.5 at tween 0 back to normal speed 1 at tween 1. The
				// float is not reset after the loop, so it keeps the last value the curve gave.
				float currentSpeed = Mathf.Lerp(startSpeed, 1f, 1 - fastForwardSpeedTween.Evaluate(timer / duration));
				cameraAnimator.SetFloat("AnimationFastForward", currentSpeed);
				yield return null;
			};
		}

		public void ResetArk()
		{
			// Noop - reset no longer exits this scene.
		}

		public void OrbCheat(int amount)
		{
		}

		public void GoldCheat(int amount)
		{
		}

		public void CheatOpenArk()
		{
		}

		/// Forces a transition out of the Ark (if it's opened). Returns if the transition could be made.
		public bool TryExitArk()
		{
			BattleSceneCameraController controller = BattleSceneCameraController.Instance();
			// IsOpen is always false here, so this branch always runs.
			if (!IsOpen)
			{
				// Forcing exit since there's no open state!
				if (controller == null || controller.isFullyInArkView)
				{
					ExitArk();
				}
			}
			return true;
		}

		/// For restoring the render settings set upon entering the Ark scene.
		public void UseSceneRenderSettings()
		{
			renderSettings.Use();
		}

		/// Called by the animations at the end of the Exit step.
		public void OnExitAnimationFinished()
		{
			if (onExitAnimationFinishedAction != null)
			{
				onExitAnimationFinishedAction();
				// Cleared after the call so the action runs at most once per exit.
				onExitAnimationFinishedAction = null;
			}
		}

		public void OnNextLevelTransition()
		{
			// Does nothing unless a transition was queued, and it never moves past the last level.
			if (hasQueuedNextLevelTransition)
			{
				hasQueuedNextLevelTransition = false;
				if (!IsOnLastArkLevel())
				{
					EnterNextArkLevel();
				}
			}
		}

		public void OnOpenAnimationFinished()
		{
			mainArkUI.SetInsideArkUIVisible(true);
			mainArkUI.ShowUI();
			AwardQueuedArkSlotPrize();

			if (onOpenAnimationFinished != null)
			{
				onOpenAnimationFinished();
			}
			// Runs last, after the UI is shown and listeners are notified, so the scene exits
			// straight after the opening.
			ExitArkIfNecessary();
		}

		public void OnOpenAnimationEnterInside()
		{
			UseSceneRenderSettings();
		}
	}
}
