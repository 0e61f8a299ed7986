/*
 * Drives the battle view. Each frame it reads touches and turns new ones into tap attacks, ride
 * and special-scene interactions, loot pickup and hero-slot drags, keeping one TouchDrag per
 * finger until the touch ends or is cancelled. It also listens to many static game events (hero
 * purchases, attacks, loot, offline treasure, ride pieces, stage parts, uber blitz) to spawn
 * effects, tint sprites, toggle UI and change the global input block. Subscriptions made in Awake
 * and Start are removed in OnDestroy, and those made in OnEnable are removed in OnDisable. One
 * instance at a time is reachable through the static Instance accessor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

namespace Game
{
	public class BattleScene : MonoBehaviour
	{
		/// <summary>
		/// Key passed to battleState.Resume when this component is disabled.
		/// </summary>
		static readonly string pauseRequirement = "battleView";
		/// <summary>
		/// Last tint set by SetRideTint, so other code can read it without a scene reference.
		/// </summary>
		public static Color RideTintColor {get; private set;}

		public static System.Action onEnterView;
		public static System.Action onLootCollectSwipe;
		public static System.Action onTapAttack;

		/// <summary>
		/// Raised by SetRideTint after the tinted sprites have been recolored.
		/// </summary>
		public static System.Action<Color> OnRideTintChanged;

		/// <summary>
		/// Layer indexes come from LayerMask.NameToLayer in Awake, and each mask is the single bit
		/// 1 &lt;&lt; layer, so masks can be OR'ed to raycast several layers at once.
		/// </summary>
		int layer_heroSlot;
		int layerMask_heroSlot;
		int layer_lootDrop;
		int layerMask_lootDrop;
		// For interacting with Ride pieces during battle
		int layer_rideInteractions;
		int layerMask_rideInteractions;
		// For interacting with special interactions (e.g. Star Game in Special Battle 4-3)
		int layer_specialBattleSceneInteractions;
		int layerMask_specialBattleSceneInteractions;

		public CanvasGroupToggler battleUIToggler;
		public CanvasGroupToggler interactableUIToggler;
		public CanvasGroupToggler topBarToggler;

		// Just for access
		// The actual spawning and destroying is done based on LocalPlayer.data.heroes
		public HeroSlot[] heroSlots;
		/// <summary>
		/// Transform of the first slot whose power color is Green, used by SpawnTapEffect to skip
		/// taps below its height. It stays null if no slot is green, and then every tap shows an
		/// effect.
		/// </summary>
		Transform greenSlotTransform;

		public TapEffectSpawner tapEffectSpawner;

		public CanvasGroupToggler fadeToggler;

		public BoxCollider2D autoTapBox;

		public BattleSceneCameraController battleSceneCameraController;

		public Transform[] enemyPositionOffsets;

		public Transform itemCollectEffectTransform;
		public ItemCollectEffect itemCollectEffectPrefab;
		public ItemRewardEffect itemRewardEffectPrefab;

		public IntroTutorial introTutorial;

		public SpriteRenderer[] rideTintedSprites;

		public Camera specialInteractionCamera;

		/// <summary>
		/// Set in Awake, so the most recently awakened scene wins; OnDestroy clears it only if it
		/// still points at this one.
		/// </summary>
		static BattleScene activeInstance;

		/// <summary>
		/// Sentinel meaning no finger has claimed a tap-attack slot this frame.
		/// </summary>
		static readonly int unusedFingerId = -9999;
		/// <summary>
		/// Both tap-attack slots are reset at the start of every UpdateBattle, so at most two
		/// touches that begin in the same frame make tap attacks.
		/// </summary>
		int tapAttackFingerId;
		int tapAttackFingerId2;

		/// <summary>
		/// Per-finger state from touch start to end: where it began on screen, the hero slot it
		/// grabbed if any, and how many loot items it collected. Swipe vectors handed to the hero
		/// slot are always the current position minus the start position, in screen space.
		/// </summary>
		public class TouchDrag
		{
			public Vector3 startPosition;
			public HeroSlot draggedHeroSlot;
			public int collectedLootCount;

			public TouchDrag(Vector3 startPosition)
			{
				this.startPosition = startPosition;
				this.draggedHeroSlot = null;
				this.collectedLootCount = 0;
			}

			public void Update(Vector3 position)
			{
				if(draggedHeroSlot != null)
				{
					Vector3 swipe = position - startPosition;
					draggedHeroSlot.UpdateSwipe(swipe);
				}
			}

			public void End(Vector3 position)
			{
				if(draggedHeroSlot != null)
				{
					Vector3 swipe = position - startPosition;
					draggedHeroSlot.EndSwipe(swipe);
				}
			}

			public void Cancel()
			{
				if(draggedHeroSlot != null)
				{
					draggedHeroSlot.CancelSwipe();
				}
			}

			public void StartDraggingHeroSlot(HeroSlot draggedHeroSlot)
			{
				this.draggedHeroSlot = draggedHeroSlot;
			}
		}

		/// <summary>
		/// Keyed by Touch.fingerId; StartTouch adds an entry and EndTouch or CancelTouch removes
		/// it.
		/// </summary>
		Dictionary<int, TouchDrag> touchDrags;

		/// <summary>
		/// Watchdog flag, cleared when an uber blitz trigger fires and set when the blitz actually
		/// starts.
		/// </summary>
		bool hasUberBlitzTriggerLeadToStart;

		void Awake()
		{
			activeInstance = this;

			touchDrags = new Dictionary<int, TouchDrag>();

			layer_heroSlot = LayerMask.NameToLayer("HeroSlot");
			layerMask_heroSlot = 1 << layer_heroSlot;

			layer_lootDrop = LayerMask.NameToLayer("LootDrop");
			layerMask_lootDrop = 1 << layer_lootDrop;

			layer_rideInteractions = LayerMask.NameToLayer("RideInteractions");
			layerMask_rideInteractions = 1 << layer_rideInteractions;

			layer_specialBattleSceneInteractions = LayerMask.NameToLayer("SpecialBattleSceneInteractions");
			layerMask_specialBattleSceneInteractions = 1 << layer_specialBattleSceneInteractions;

			Encounter.SetEnemyPositionOffsets(enemyPositionOffsets);

			LocationEnterCutscene.onFinished += OnLocationEnterCutsceneFinished;

			RideLevelPiece.onSetVisible += OnSetRideLevelPieceVisible;
			RideLevelPiece.onLoaded += OnRideLevelPieceLoaded;
			SceneDirector.onLoadMapWithCloudTransition += OnLoadMapWithCloudTransition;

			UberBlitzTrigger.onActivationTriggered += OnUberBlitzActivationTriggered;

			UberBlitz.onStarted += OnUberBlitzStarted;
			UberBlitz.onFinished += OnUberBlitzFinished;

			// The fade starts visible and is hidden once a ride level piece reports it has loaded.
			fadeToggler.SetVisibleImmediate(true);

			for(int i = 0; i < heroSlots.Length; ++i)
			{
				if(heroSlots[i].powerColor == PowerColor.Green)
				{
					greenSlotTransform = heroSlots[i].transform;
					break;
				}
			}

			gameObject.AddComponent<CoinTierUpdater>();
		}

		void Start()
		{
			Heroes.onHeroBought += OnHeroBought;
			Attacks.onTapAttack += OnTapAttack;
			Attacks.onCriticalTap += OnCriticalTap;
			LootDropItem.onItemCollect += OnLootDropItemCollect;

			OfflineTreasure.onTreasureGenerated += OnTreasureGenerated;

			UseDefaultRenderSettings();

			// The loader is reset before the current stage loads, and heroes are loaded only after
			// that.
			StageLoader.Instance().Reset();
			StageLoader.Instance().LoadCurrentStageOnResume();

			LoadActiveHeroes();

			if(onEnterView != null)
			{
				onEnterView();
			}

			introTutorial.Show();

			TryClaimOfflineTreasure();
		}

		void UseDefaultRenderSettings()
		{
			GameSettings.Instance().defaultRenderSettings.Use();
		}

		void OnEnable()
		{
			RideLevelPieceLoader.onPieceSwitched += OnRidePieceSwitched;
			StagePart.onStart += OnStagePartStart;
		}

		void OnDisable()
		{
			// This also stops EnsureUberBlitzStarts, so a pending watchdog will no longer lift the
			// input block.
			this.StopAllCoroutines();
			RideLevelPieceLoader.onPieceSwitched -= OnRidePieceSwitched;
			StagePart.onStart -= OnStagePartStart;

			LocalPlayer.data.battleState.Resume(pauseRequirement);
		}

		void OnTreasureGenerated()
		{
			TryClaimOfflineTreasure();
		}

		/// <summary>
		/// Shows the offline treasure popup only after at least one reset, past stage 5, or outside
		/// the main mode; for example, stage 3 in main mode with zero resets leaves the treasure
		/// unclaimed for now. When there is no treasure, a pending deep link is opened instead.
		/// </summary>
		void TryClaimOfflineTreasure()
		{
			if(LocalPlayer.data.offlineTreasure.hasTreasure)
			{
				if(LocalPlayer.data.counters.Get(CounterType.Resets) >= 1 || LocalPlayer.data.progress.stageNumber > 5 || !LocalPlayer.data.modes.IsInMainMode)
				{
					ClaimTreasure ();
				}
			}
			else
			{
				GameNotifications.OpenDeepLinkIfAvailable();
			}
		}

		/// <summary>
		/// With no treasure the popup is not spawned and onDone, if given, receives false right
		/// away; otherwise onDone is handed to the popup.
		/// </summary>
		void ClaimTreasure(System.Action<bool> onDone = null)
		{
			if (LocalPlayer.data.offlineTreasure.hasTreasure)
			{
				OfflineTreasurePopup.Spawn (new OfflineTreasurePopup.Content () { onDone = onDone });
			}
			else if (onDone != null)
			{
				onDone (false);
			}
		}

		void OnDestroy()
		{
			if(activeInstance == this)
			{
				activeInstance = null;
			}

			Heroes.onHeroBought -= OnHeroBought;
			Attacks.onTapAttack -= OnTapAttack;
			Attacks.onCriticalTap -= OnCriticalTap;
			LootDropItem.onItemCollect -= OnLootDropItemCollect;

			OfflineTreasure.onTreasureGenerated -= OnTreasureGenerated;

			SceneDirector.onLoadMapWithCloudTransition -= OnLoadMapWithCloudTransition;

			RideLevelPiece.onLoaded -= OnRideLevelPieceLoaded;
			RideLevelPiece.onSetVisible -= OnSetRideLevelPieceVisible;

			LocationEnterCutscene.onFinished -= OnLocationEnterCutsceneFinished;

			UberBlitzTrigger.onActivationTriggered -= OnUberBlitzActivationTriggered;

			UberBlitz.onStarted -= OnUberBlitzStarted;
			UberBlitz.onFinished -= OnUberBlitzFinished;
		}

		/// <summary>
		/// Null when no battle scene is alive.
		/// </summary>
		public static BattleScene Instance()
		{
			return activeInstance;
		}

		void Update()
		{
			UpdateBattle();
		}

		void UpdateCheatKeys()
		{
		}

		public void ToggleGameMode()
		{
			// Game.Cheats version
			Cheats.ToggleGameModeBetweenMainAndEvents();
		}

		/// <summary>
		/// Touches that begin over UI are ignored. Touches that end over UI or are cancelled by the
		/// system are cancelled rather than ended, so a drag released on a button does not finish
		/// its swipe. Both Moved and Stationary update the drag.
		/// </summary>
		void UpdateBattle()
		{
			EventSystem system = EventSystem.current;

			tapAttackFingerId = unusedFingerId;
			tapAttackFingerId2 = unusedFingerId;
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				bool isClickOnUI = system.IsPointerOverGameObject(touch.fingerId);
				if(touch.phase == TouchPhase.Began && !isClickOnUI)
				{
					StartTouch(touch.fingerId, touch.position);
				}
				else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					if(isClickOnUI || (touch.phase == TouchPhase.Canceled))
					{
						CancelTouch(touch.fingerId);
					}
					else
					{
						EndTouch(touch.fingerId, touch.position);
					}
				}
				else if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				{
					UpdateTouch(touch.fingerId, touch.position);
				}
			}
		}

		/// <summary>
		/// Steps for each new touch: claim a tap-attack slot and attack, notify onTapAttack, run
		/// ride and special-scene interactions, then collect loot and pick a hero slot under the
		/// finger. Only the attack is skipped under a full input block; the TouchDrag is still
		/// stored, so later phases of the touch find it.
		/// </summary>
		void StartTouch(int fingerId, Vector3 position)
		{
			if(!CustomInputFilter.IsAllInputBlocked)
			{
				bool didUseTapAttack = true;

				if(tapAttackFingerId == unusedFingerId)
				{
					tapAttackFingerId = fingerId;
				}
				else if(tapAttackFingerId2 == unusedFingerId)
				{
					tapAttackFingerId2 = fingerId;
				}
				else
				{
					didUseTapAttack = false;
				}

				if(didUseTapAttack)
				{
					// With an idle effect active, touches in the bottom 40 percent of the main
					// camera's viewport do not attack. For example, a tap at viewport y 0.3 is
					// skipped and one at 0.5 attacks.
					bool ignoreRefire = LocalPlayer.data.abilityAccumulator.HasIdleEffect() && (Camera.main.ScreenToViewportPoint(position).y <= 0.4f);
					if(!ignoreRefire)
					{
						LocalPlayer.data.attacks.MakeTapAttack(position);
					}
				}
			}

			// Fires for every new touch, even when input is blocked or no tap slot was free.
			if(onTapAttack != null)
			{
				onTapAttack();
			}

			TouchDrag touchDrag = new TouchDrag(position);
			Vector2 worldPosition = Camera.main.ScreenToWorldPoint(position);
			Camera rideCamera = StageLoader.Instance().GetCurrentRideCamera();
			InteractWithAllHitRideInteractions(position, rideCamera, layerMask_rideInteractions);
			InteractWithAllHitRideInteractions(position, specialInteractionCamera, layerMask_specialBattleSceneInteractions);

			// A zero direction makes this a point test against colliders under the touch on the
			// hero slot and loot layers.
			RaycastHit2D[] hits = Physics2D.RaycastAll(worldPosition, Vector2.zero, Mathf.Infinity, layerMask_heroSlot | layerMask_lootDrop);
			System.Array.Sort(hits,
				delegate(RaycastHit2D first, RaycastHit2D second)
				{
					return first.distance.CompareTo(second.distance);
				}
			);

			for(int i = 0; i < hits.Length; i++)
			{
				RaycastHit2D hit = hits[i];
				if(hit.collider != null)
				{
					GameObject hitObject = hit.collider.gameObject;
					if(CustomInputFilter.IsInputAllowed(hitObject))
					{
						int layer = hitObject.layer;
						// Every loot item hit is collected and counted. For hero slot hits, each
						// later hit replaces the earlier one, so the last slot in sorted order
						// becomes the dragged slot.
						if(layer == layer_lootDrop)
						{
							LootDropItem lootDropItem = hitObject.GetComponent<LootDropItem>();
							if(lootDropItem != null)
							{
								lootDropItem.Collect();
								touchDrag.collectedLootCount++;
							}
						}
						else
						{
							touchDrag.StartDraggingHeroSlot(hitObject.GetComponent<HeroSlot>());
						}
					}
				}
			}

			touchDrags[fingerId] = touchDrag;
		}

		/// <summary>
		/// Raycasts in 3D from the given camera, nearest hit first, and stops after the first
		/// RideInteraction whose Interact returns true. A null camera means no interaction is
		/// tried.
		/// </summary>
		void InteractWithAllHitRideInteractions(Vector2 screenPosition, Camera camera, LayerMask layerMask)
		{
			if(camera != null)
			{
				Ray worldRay = camera.ScreenPointToRay(screenPosition);
				RaycastHit[] hits = Physics.RaycastAll(worldRay.origin, worldRay.direction, 10000f, layerMask);
				System.Array.Sort(hits,
					delegate(RaycastHit first, RaycastHit second)
					{
						return first.distance.CompareTo(second.distance);
					}
				);

				for(int i = 0; i < hits.Length; i++)
				{
					RaycastHit hit = hits[i];
					if(hit.collider != null)
					{
						GameObject hitObject = hit.collider.gameObject;
						if(CustomInputFilter.IsInputAllowed(hitObject))
						{
							RideInteraction rideInteraction = hitObject.GetComponent<RideInteraction>();
							if(rideInteraction != null)
							{
								if(rideInteraction.Interact(screenPosition))
								{
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Under a full block nothing happens. Under a partial block the drag updates only if its
		/// hero slot is itself allowed, and loot swipe collection pauses.
		/// </summary>
		void UpdateTouch(int fingerId, Vector3 position)
		{
			// Block everything
			if (CustomInputFilter.IsAllInputBlocked)
			{
				return;
			}

			TouchDrag touchDrag;
			if(touchDrags.TryGetValue(fingerId, out touchDrag))
			{
				bool isInputBlocked = CustomInputFilter.HasInputBlock;
				if(!isInputBlocked || (touchDrag.draggedHeroSlot != null && CustomInputFilter.IsInputAllowed(touchDrag.draggedHeroSlot.gameObject)))
				{
					touchDrag.Update(position);
				}

				if(!isInputBlocked)
				{
					UpdateLootCollectSwipes(touchDrag, position);
				}
			}
		}

		/// <summary>
		/// Collects every loot item under the current finger position and adds each one to the
		/// drag's count, which EndTouch checks.
		/// </summary>
		void UpdateLootCollectSwipes(TouchDrag touchDrag, Vector3 position)
		{
			Vector2 worldPosition = Camera.main.ScreenToWorldPoint(position);
			RaycastHit2D[] hits = Physics2D.RaycastAll(worldPosition, Vector2.zero, Mathf.Infinity, layerMask_lootDrop);
			System.Array.Sort(hits,
				delegate(RaycastHit2D first, RaycastHit2D second)
				{
					return first.distance.CompareTo(second.distance);
				}
			);

			for(int i = 0; i < hits.Length; i++)
			{
				RaycastHit2D hit = hits[i];
				if(hit.collider != null)
				{
					GameObject hitObject = hit.collider.gameObject;
					LootDropItem lootDropItem = hitObject.GetComponent<LootDropItem>();
					if(lootDropItem != null)
					{
						lootDropItem.Collect();
						touchDrag.collectedLootCount++;
					}
				}
			}
		}

		/// <summary>
		/// A full input block turns the end into a cancel. Otherwise the drag is ended first, then
		/// the loot swipe check runs on the screen-space travel from start to end.
		/// </summary>
		void EndTouch(int fingerId, Vector3 position)
		{
			if(CustomInputFilter.IsAllInputBlocked)
			{
				CancelTouch(fingerId);
				return;
			}

			TouchDrag touchDrag;
			if(touchDrags.TryGetValue(fingerId, out touchDrag))
			{
				touchDrag.End(position);

				Vector3 startToEndSwipe = position - touchDrag.startPosition;
				// Needs at least two collected items and 150 pixels of horizontal travel in either
				// direction. For example, start x 100 and end x 280 with three items gives 180, so
				// the event fires.
				if(touchDrag.collectedLootCount >= 2 && Mathf.Abs(startToEndSwipe.x) >= 150f)
				{
					if(onLootCollectSwipe != null)
					{
						onLootCollectSwipe();
					}
				}

				touchDrags.Remove(fingerId);
			}
		}

		void CancelTouch(int fingerId)
		{
			TouchDrag touchDrag;
			if(touchDrags.TryGetValue(fingerId, out touchDrag))
			{
				touchDrag.Cancel();
				touchDrags.Remove(fingerId);
			}
		}

		void OnRideLevelPieceLoaded(RideLevelPiece piece)
		{
			fadeToggler.SetVisible(false);
		}

		void OnSetRideLevelPieceVisible(RideLevelPiece piece, bool isVisible)
		{
			if(piece != null && isVisible)
			{
				piece.renderSettings.Use();
			}
		}

		void OnLocationEnterCutsceneFinished(LocationEnterCutscene cutscene)
		{
			fadeToggler.SetVisibleImmediate(true);
		}

		/// <summary>
		/// Blocks all input at once and starts a watchdog, so the block lasts only until the blitz
		/// starts or the watchdog gives up.
		/// </summary>
		void OnUberBlitzActivationTriggered()
		{
			CustomInputFilter.SetAllInputBlock(true);
			hasUberBlitzTriggerLeadToStart = false;

			StartCoroutine(EnsureUberBlitzStarts());
		}

		/// <summary>
		/// Waits up to 15 seconds of frame time for OnUberBlitzStarted. If the blitz never started,
		/// the block is lifted here; if it did, OnUberBlitzFinished lifts it instead.
		/// </summary>
		IEnumerator EnsureUberBlitzStarts()
		{
			float timer = 15f;
			while(!hasUberBlitzTriggerLeadToStart && timer > 0.0f)
			{
				timer -= Time.deltaTime;
				yield return null;
			}

            if (!hasUberBlitzTriggerLeadToStart)
            {
				CustomInputFilter.SetAllInputBlock(false);
			}

			Debug.Log("UBER BLITZ TRIGGER: START = " + hasUberBlitzTriggerLeadToStart + ", TIMER " + timer);
		}

		void OnUberBlitzStarted(UberBlitz uberBlitz)
		{
			hasUberBlitzTriggerLeadToStart = true;

            interactableUIToggler.SetVisible(false);

			// Just in case?
			CustomInputFilter.SetAllInputBlock(true);
		}

		/// <summary>
		/// Ends the block set when the trigger fired or the blitz started, and shows the
		/// interactive UI again.
		/// </summary>
		void OnUberBlitzFinished(UberBlitz uberBlitz)
		{
			CustomInputFilter.SetAllInputBlock(false);
            interactableUIToggler.SetVisible(true);
		}

		/// <summary>
		/// Taps whose world y is below the green slot's position get no effect.
		/// </summary>
		void SpawnTapEffect(Attack attack, float relativeDamage, Vector2 screenPosition)
		{
			Vector3 worldPosition = Camera.main.ScreenToWorldPoint(screenPosition);
			worldPosition.z = -0.1f;
			if(greenSlotTransform == null || worldPosition.y >= greenSlotTransform.position.y)
			{
				tapEffectSpawner.SpawnTapEffect(attack, relativeDamage, screenPosition);
			}
		}

		/// <summary>
		/// relativeDamage is full tap damage divided by total passive hero DPS, left at 1 when DPS
		/// is zero; for example, 50 tap damage against 200 DPS gives 0.25. Zero-damage attacks, and
		/// attack types other than AutoTap or Tap, spawn nothing.
		/// </summary>
		void OnTapAttack(Attack attack)
		{
			if(attack.damage > 0d)
			{
				float relativeDamage = 1.0f;

				double totalHeroDPS = LocalPlayer.data.heroes.CalculateTotalPassiveDPS();
				double fullTapAttackDamage = LocalPlayer.data.attacks.GetFullTapDamage();
				if(totalHeroDPS != 0d)
				{
					relativeDamage = (float)(fullTapAttackDamage / totalHeroDPS);
				}

				if(attack.type == Attack.Type.AutoTap)
				{
					SpawnRandomTapEffects(attack, relativeDamage, 1);
				}
				else if(attack.type == Attack.Type.Tap)
				{
					SpawnTapEffect(attack, relativeDamage, attack.screenPosition);
				}
			}
		}

		/// <summary>
		/// Each random offset lies in [-1, 1] on x and y and is scaled by the box extents, so every
		/// point falls inside the auto-tap box's bounds before conversion to screen space.
		/// </summary>
		void SpawnRandomTapEffects(Attack attack, float relativeDamage, int amount)
		{
			Vector3 center = autoTapBox.bounds.center;
			Vector3 extents = autoTapBox.bounds.extents;

			for(int i = 0; i < amount; i++)
			{
				Vector2 screenPosition = Camera.main.WorldToScreenPoint(center + Vector3.Scale(new Vector3(Random.value * 2f - 1f, Random.value * 2f - 1f, 0f), extents));
				SpawnTapEffect(attack, relativeDamage, screenPosition);
			}
		}

		void OnHeroBought(Heroes.HeroBuyEventArgs eventArgs)
		{
			RefreshHeroSlots();
		}

		void OnCriticalTap()
		{
			StageLoader.Instance().DoCameraEffect(RideCamera.ShakeEffectTrigger);
		}

		void OnLoadMapWithCloudTransition()
		{
			StageLoader.Instance().DoCameraEffect(RideCamera.RiseEffectTrigger);
		}

		// Called by External classes
		public void RefreshHeroSlots(bool forcedReset = false)
		{
			// Simpler way to refresh all containing slots
			for(int i = 0; i < heroSlots.Length; i++)
			{
				// Passes forcedReset through to each slot unchanged.
				heroSlots[i].RefreshContent(forcedReset);
			}
		}

		// Called by External classes
		public void ReloadHeroSlots()
		{
			// Just some lazy reloading
			for(int i = 0; i < heroSlots.Length; i++)
			{
				// Each slot is cleared before loading, unlike LoadActiveHeroes, which only loads.
				heroSlots[i].Clear ();
				heroSlots[i].LoadActiveHero ();
			}
		}

		/// <summary>
		/// Called from Start after the stage loader has loaded the current stage.
		/// </summary>
		public void LoadActiveHeroes()
		{
			for(int i = 0; i < heroSlots.Length; i++)
			{
				heroSlots[i].LoadActiveHero ();
			}
		}

		void SpawnItemCollectEffect(InventoryItem item)
		{
			// No effect for items consumed on receipt, or while the stage loader is in blitz mode.
			if(item!= null && !item.isConsumedOnReceive && !StageLoader.Instance().IsUsingBlitzMode)
			{
				ItemCollectEffect.Spawn(itemCollectEffectTransform, itemCollectEffectPrefab, item, false);
			}
		}

		void OnLootDropItemCollect(InventoryItem item, bool isManuallyCollected)
		{
			SpawnItemCollectEffect(item);
		}

		/// <summary>
		/// Alpha is forced to 1 so the piece's foreground tint never makes the sprites transparent;
		/// with no piece the tint falls back to white.
		/// </summary>
		void OnRidePieceSwitched(RidePieceInfo pieceInfo)
		{
			Color tintColor = Color.white;
			if(pieceInfo != null && pieceInfo.piece != null)
			{
				tintColor = pieceInfo.piece.fgTintColor;
				tintColor.a = 1f;
			}
			SetRideTint(tintColor);
		}

		void SetRideTint(Color tintColor)
		{
			RideTintColor = tintColor;
			for(int i = 0; i < rideTintedSprites.Length; ++i)
			{
				rideTintedSprites[i].color = tintColor;
			}

			if(OnRideTintChanged != null)
			{
				OnRideTintChanged(tintColor);
			}
		}

		void OnStagePartStart(StagePart stagePart)
		{
			// Checked at the start of every stage part, whatever its type.
			TryUnlockMapView(stagePart.stageDefinition.StageNumber);

			if(stagePart.partType == StagePart.PartType.Normal)
			{
				// Only feature sticker gotten from stage number, so only use this in that case
				StickerUnlockHelper.CheckStageUnlockStickers();
			}

			// This handles cases where the player already has Max Progress
			if(LocalPlayer.data.progress.ShouldGiveMaxProgressReward())
			{
				LongestJourneyPopup.Spawn();
			}
		}

		/// <summary>
		/// Unlocks once the stage number passes the first map location's stage count. For example,
		/// with a count of 10, stage 11 unlocks the map view and stage 10 does not.
		/// </summary>
		public void TryUnlockMapView(int stageNumber)
		{
			// The first map is guaranteed to have the map tower icon visible at all times
			if(!LocalPlayer.data.features.IsFeatureUnlocked(FeatureId.MapView)
				&& stageNumber > SheetDataIndex.Instance().mapLocationStatsTable.stats[0].stageCount)
			{
				LocalPlayer.data.features.UnlockFeature(FeatureId.MapView);
			}
		}
	}
}
