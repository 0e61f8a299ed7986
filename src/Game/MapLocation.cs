/*
 * A map location component that tracks unlocked, highlighted and ready-to-collect state and
 * mirrors it into an optional Animator. It also raises the static onUnlock, onCollect and
 * onUpgrade events. Its stats come lazily from the sheet table by mapLocationId. On Start it
 * builds a handler matching the stats' location type, and that handler opens the popup and decides
 * readiness. While the component is enabled, a repeating invoke asks the handler once a second
 * whether it is ready. Taps go through Interact, which opens the popup only for an unlocked,
 * active location.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class MapLocation : MapInteractionTargetBase
    {
        // Public UI data
        public MapLocationId mapLocationId;

        [Tooltip("If not specified - locationVisualRootObject will be used to manage state. Please use only this or visualAnimator.")]
        public bool useLocationVisuals = true;

        public Animator visualAnimator;
        public Animator pointerAnimator;
        public GameObject locationVisualRootObject;
        public Text nameText;
        public Slider clearedSlider;

        public MiasmaPiece[] miasmaPieces;
        public MiasmaPiece[] fullClearMiasmaPieces;
        public GameObject fullClearEffectPrefab;
        public Transform fullClearEffectSpawnPosition;
        public float fullClearEffectWaitTime = 4f;
        public float fullClearEffectDestroyTime = 10f;

        public ItemExplosion collectionExplosion; 
        public AnimationSfxTrigger animationSfxTrigger;

        // Protected flags data
        private static readonly int trigger_initActive = Animator.StringToHash("InitActive");
        private static readonly int flag_isActive = Animator.StringToHash("IsActive");

        private static readonly int trigger_initHighlighted = Animator.StringToHash("InitHighlighted");
        private static readonly int flag_isHighlighted = Animator.StringToHash("IsHighlighted");
        
        private static readonly int flag_isReady = Animator.StringToHash("IsReady");
        private static readonly int trigger_collect = Animator.StringToHash("Collect");

        // Protected data
        private MapLocationStats stats;

        public bool isUnlocked { get; private set; }
        public bool isHighlighted { get; private set; }
        public bool isReady { get; private set; }
        public MapLocationHandlerBase locationHandler { get; private set; }

        public MapLocationStats Stats
        {
            get
            {
                return LoadStats();
            }
        }

        /// <summary>
        /// Fetches the stats from the sheet table on first use and caches them. A null result is
        /// not cached, so the lookup repeats on the next access.
        /// </summary>
        private MapLocationStats LoadStats()
        {
            if (stats == null)
            {
                stats = SheetDataIndex.Instance().mapLocationStatsTable.GetStats(mapLocationId);
            }

            return stats;
        }

        // Global events
        public static Action<MapLocation> onUnlock;
        public static Action<MapLocation> onCollect;
        public static Action<MapLocation> onUpgrade;

        // Start is called before the first frame update.
        void Start()
        {
            LoadContent();
        }

        void OnEnable()
        {
            SetReady(false);
            // Ready is cleared first. RefreshCollectState then runs immediately and every second
            // after. OnDisable cancels every invoke on this component, which stops the refresh.
            InvokeRepeating("RefreshCollectState", 0f, 1f);
        }

        void OnDisable()
        {
            CancelInvoke();
        }

        void LoadContent()
        {
            // InitHandler reads the cached stats field rather than the Stats property, so
            // LoadStats must run first.
            LoadStats();

            if (stats != null)
            {
                InitUnlockedState();
            }

            InitHandler();
        }

        void InitHandler()
        {
            locationHandler = null;
            if (stats != null)
            {
                // A location type not listed here leaves the handler null. The location then never
                // becomes ready, and OpenPopup returns false.
                switch (stats.type)
                {
                    case MapLocationStats.LocationType.ItemGenerator:
                        locationHandler = new MapItemGeneratorLocationHandler(this);
                        break;
                    case MapLocationStats.LocationType.YellowMiteGenerator:
                        locationHandler = new MapYellowMiteGeneratorLocationHandler(this);
                        break;
                    case MapLocationStats.LocationType.YellowMiteBuffBonus:
                        locationHandler = new MapYellowMiteBuffBonusLocationHandler(this);
                        break;
                    case MapLocationStats.LocationType.DamageBuffBonus:
                        locationHandler = new MapDamageBuffBonusLocationHandler(this);
                        break;
                }
            }
        }

        public void InitUnlockedState()
        {
            if (stats != null)
            {
            }
        }

        public void InitUnlockedState(bool isUnlocked, bool isHighlighted)
        {
            this.isUnlocked = isUnlocked;
            // A location cannot be highlighted while unlocked: for example, (true, true) stores
            // isHighlighted as false.
            this.isHighlighted = isHighlighted && !this.isUnlocked;

            if (visualAnimator != null)
            {
                // The init triggers fire only for a true state, while both bools are written on
                // every call so the animator matches the flags.
                if (this.isUnlocked)
                {
                    visualAnimator.SetTrigger(trigger_initActive);
                }
                visualAnimator.SetBool(flag_isActive, this.isUnlocked);

                if (this.isHighlighted)
                {
                    visualAnimator.SetTrigger(trigger_initHighlighted);
                }
                visualAnimator.SetBool(flag_isHighlighted, this.isHighlighted);
            }
        }

        public void Unlock()
        {
            // onUnlock fires only on the first unlock, but the highlight is cleared and the
            // animator updated on every call.
            if (!isUnlocked)
            {
                isUnlocked = true;

                if (onUnlock != null)
                {
                    onUnlock(this);
                }
            }

            isHighlighted = false;

            if (visualAnimator != null)
            {
                visualAnimator.SetBool(flag_isActive, true);
                visualAnimator.SetBool(flag_isHighlighted, false);
            }
        }

        public IEnumerator UnlockRoutine()
        {
            Unlock();

            // Wait for animation end
            if (visualAnimator != null)
            {
                // The two-second wait applies only when there is an animator; otherwise the
                // routine ends in the same frame.
                yield return new WaitForSeconds(2f);
            }
        }

        public void Highlight()
        {
            // The flag is set only while the location is locked, but the animator's highlighted
            // bool is set regardless.
            if (!isUnlocked)
            {
                isHighlighted = true;
            }

            if (visualAnimator != null)
            {
                visualAnimator.SetBool(flag_isHighlighted, true);
            }
        }

        public void SetReady(bool isReady)
        {
            this.isReady = isReady;

            if (visualAnimator != null)
            {
                visualAnimator.SetBool(flag_isReady, this.isReady);
            }
        }

        /// <summary>
        /// Plays the collect trigger, clears ready, then raises onCollect. The next refresh tick
        /// sets ready again if the handler still reports ready.
        /// </summary>
        public void Collect()
        {
            if (visualAnimator != null)
            {
                visualAnimator.SetTrigger(trigger_collect);
            }
            SetReady(false);

            if (onCollect != null)
            {
                onCollect(this);
            }
        }

        public void Upgrade()
        {
            if (onUpgrade != null)
            {
                onUpgrade(this);
            }
        }

        // Main functions
        public bool OpenPopup()
        {
            // Returns whether a popup was opened. Locked locations and locations without a handler
            // open nothing.
            if (isUnlocked && locationHandler != null)
            {
                animationSfxTrigger.AnimationSfx(0);//Show Menu
                locationHandler.OpenPopup();
                return true;
            }

            return false;
        }

        private void RefreshCollectState()
        {
            var isReadyToCollect = locationHandler != null && locationHandler.IsReadyToCollect();
            SetReady(isReadyToCollect);
        }

        public override bool Interact(Vector2 screenPosition, bool isManualInteraction = true)
        {
            if (CanInteract())
            {
                return OpenPopup();
            } 

            return false;
        }

        public override bool CanInteract()
        {
            // This checks the location's own active flag (activeSelf), not whether it is active in
            // the hierarchy.
            return this.isUnlocked && gameObject.activeSelf;
        }
    }
}
