/*
 * Animates a hero level-up: the hero's damage, two multiplier progress bars (one for the hero and
 * one driven by total hero level), and the team's total passive DPS. Spawn parks the content in a
 * static slot and either refreshes the live instance or loads the popup scene additively, after
 * which Awake shows it. InitContent moves the parked content into currentlyShowingContent and,
 * when flagged, works out the total DPS from before the level-up. ShowStartingContent draws the
 * old values and the animator trigger plays. OnDamageVisualChange, OnSliderVisualChange and
 * UpdateTotalDamage then move the display to the new values, while
 * InstantlyUpdateContentToFinalValues jumps straight there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Game
{
    public class HeroLevelupPopup : MonoBehaviour
    {
        /// <summary>
        /// Holds the before and after values for one level-up. The multiplier start and target
        /// levels bound the current bar segment, and the future targets are shown once a segment
        /// fills.
        /// </summary>
        public class Content
        {
            public Hero hero;
            public int oldFiendLevel;
            public int newFiendLevel;
            public int multiplierStartLevel;
            public int multiplierTargetLevel;
            public int futureMultiplierTargetLevel;
            public float multiplierEffect;
            public double oldDamage;
            public double newDamage;
            public int oldTotalHeroLevel;
            public int newTotalHeroLevel;
            public int allFiendsMultiplierStartLevel;
            public int allFiendsMultiplierTargetLevel;
            public int futureAllFiendsMultiplierTargetLevel;
            public bool hasAllFiendsMultiplierUpgrade;
            public double allFiendsMultiplierEffect;
        }

        public Animator animator;

        public Image heroImage;
        public Text titleText;

        public Text heroDamageText;
        public Text multiplierEffectText;
        public Text multiplierLevelsText;
        public Slider multiplierProgressSlider;
        public AnimationCurve multiplierProgressSliderAnimationCurve;
        public GameObject dpsChangeEffectPrefab;
        public Transform dpsUpgradeSpawnPoint;

        public Text totalDPSText;
        public Transform totalDPSUpgradeSpawnPoint;

        public Slider allFiendsMultiplierProgressSlider;
        public Text allFiendsMultiplierLevelText;

        private static readonly string POPUP_SCENE_NAME = "HeroLevelupPopup";

        /// <summary>
        /// Static spawn state: instance is the live popup, contentToSpawn holds content until
        /// InitContent takes it, and isSpawning stops a second additive scene load while the first
        /// is still loading.
        /// </summary>
        private static HeroLevelupPopup instance;
        private static Content contentToSpawn;
        private static bool isSpawning = false;

        private Content currentlyShowingContent = null;
        private Hero shownHero = null;
        private double startingTotalDPS;
        private double tweenedTotalDPS;
        private IEnumerator totalDPSUpdateRoutine;
        /// <summary>
        /// True when startingTotalDPS must be recomputed on the next InitContent. It is cleared
        /// there and set again once the total has been shown at its final value, so level-ups that
        /// arrive in between keep the first baseline.
        /// </summary>
        private bool startingDPSInvalid = true;
        /// <summary>
        /// Handles of running slider tweens, kept so ResetMultiplierSliderCoroutines can stop them
        /// before the bars are set again.
        /// </summary>
        private readonly List<Coroutine> sliderAnimateRoutines = new List<Coroutine>();

        public static void Spawn(Content content)
        {
            contentToSpawn = content;
            // An existing instance is refreshed in place. ShowPopup then calls InitContent a
            // second time, which finds no parked content and leaves the baseline alone.
            if (instance != null)
            {
                instance.InitContent();
                instance.ShowPopup();
            }
            else if (!isSpawning)
            {
                isSpawning = true;
                SceneManager.LoadScene(POPUP_SCENE_NAME, LoadSceneMode.Additive);
            }
        }

        public void ShowPopup()
        {
            InitContent();
            ShowStartingContent();
            animator.SetTrigger("LevelupTriggered");
        }

        private void Awake()
        {
            // Content is shown here only for a scene load started by Spawn; in every other case
            // the popup just registers itself as the instance.
            if (isSpawning)
            {
                ShowPopup();
                isSpawning = false;
            }

            instance = this;
        }

        public void ShowStartingContent()
        {
            var content = currentlyShowingContent;

            SetupBasicInfo();
            heroDamageText.text = Big.FormatShort(content.oldDamage, "0.00");
            multiplierEffectText.text = "DAMAGE X" + content.multiplierEffect;

            // Stops slider tweens left from an earlier showing so they cannot overwrite the old
            // values set below.
            ResetMultiplierSliderCoroutines();

            SetMultiplierValues(content.oldFiendLevel,
                                content.multiplierStartLevel,
                                content.multiplierTargetLevel,
                                multiplierProgressSlider,
                                multiplierLevelsText);

            SetMultiplierValues(content.oldTotalHeroLevel,
                                content.allFiendsMultiplierStartLevel,
                                content.allFiendsMultiplierTargetLevel,
                                allFiendsMultiplierProgressSlider,
                                allFiendsMultiplierLevelText);

            // Recorded so InstantlyUpdateContentToFinalValues can tell whether the starting view
            // belongs to a different hero.
            shownHero = content.hero;
        }

        public void InstantlyUpdateContentToFinalValues()
        {
            var content = currentlyShowingContent;
            // If the content now belongs to another hero, the starting view is rebuilt first so
            // the image and title match before the final values go in.
            if (content.hero != shownHero)
            {
                ShowStartingContent();
            }

            SetupBasicInfo();
            if (totalDPSUpdateRoutine != null)
            {
                // Without this, the stopped tween would keep writing its in-between total over the
                // final value set next.
                StopCoroutine(totalDPSUpdateRoutine);
            }
            totalDPSText.text = Big.FormatShort(LocalPlayer.data.heroes.CalculateTotalPassiveDPS(), "0.00");
            // The shown total is now final, so the next level-up must work out a fresh baseline.
            startingDPSInvalid = true;
            heroDamageText.text = Big.FormatShort(content.newDamage, "0.00");

            ResetMultiplierSliderCoroutines();

            // Set without animation. If a level has reached its target, the callback runs at once
            // and switches the bar to the next segment.
            SetMultiplierValues(content.newFiendLevel,
                                content.multiplierStartLevel,
                                content.multiplierTargetLevel,
                                multiplierProgressSlider,
                                multiplierLevelsText,
                                OnFiendMultiplierUpgraded);

            SetMultiplierValues(content.newTotalHeroLevel,
                                content.allFiendsMultiplierStartLevel,
                                content.allFiendsMultiplierTargetLevel,
                                allFiendsMultiplierProgressSlider,
                                allFiendsMultiplierLevelText,
                                OnAllFiendsMultiplierUpgraded);

            var changeDamage = content.newDamage - content.oldDamage;
            SpawnDPSChangePrefab(changeDamage, dpsUpgradeSpawnPoint);
        }

        public void OnDamageVisualChange()
        {
            var content = currentlyShowingContent;
            var changeDamage = content.newDamage - content.oldDamage;
            SpawnDPSChangePrefab(changeDamage, dpsUpgradeSpawnPoint);

            heroDamageText.text = Big.FormatShort(content.newDamage, "0.00");
        }

        public void OnSliderVisualChange()
        {
            var content = currentlyShowingContent;

            // Each slider tweens from its current value to the new fraction. A bar that fills runs
            // its upgrade callback when its tween ends.
            ResetMultiplierSliderCoroutines();

            SetMultiplierValues(content.newFiendLevel,
                                content.multiplierStartLevel,
                                content.multiplierTargetLevel,
                                multiplierProgressSlider,
                                multiplierLevelsText,
                                OnFiendMultiplierUpgraded,
                                true);

            SetMultiplierValues(content.newTotalHeroLevel,
                                content.allFiendsMultiplierStartLevel,
                                content.allFiendsMultiplierTargetLevel,
                                allFiendsMultiplierProgressSlider,
                                allFiendsMultiplierLevelText,
                                OnAllFiendsMultiplierUpgraded,
                                true);
        }

        private void SetupBasicInfo()
        {
            var content = currentlyShowingContent;

            heroImage.sprite = content.hero.GetEvolutionStageIconSprite();
            titleText.text = Localization.Get("ID_HERO_UPGRADE", new object[]
                                                                        {
                                                                            content.hero.Type.Stats.GetLocalizedName()
                                                                        }
                                             ).ToUpper();
            totalDPSText.text = Big.FormatShort(startingTotalDPS, "0.00");
        }

        private void SetMultiplierValues(int level, int multiplierStartLevel, int multiplierTargetLevel, Slider slider, Text levelText, Action onProgressFull = null, bool animate = false)
        {
            // For example, start 25, target 50 and level 30 show "30/50" and a fraction of
            // (30-25)/(50-25) = 0.2.
            levelText.text = level + "/" + multiplierTargetLevel;
            
            var sliderTargetValue = ((float)(level - multiplierStartLevel) / (float)(multiplierTargetLevel - multiplierStartLevel));
            if (animate)
            {
                // A bar already past the target fraction is reset to empty first, so the tween
                // always moves upward.
                if (slider.value > sliderTargetValue)
                {
                    slider.value = 0;
                }
                sliderAnimateRoutines.Add(StartCoroutine(SliderAnimateRoutine(slider, slider.value, sliderTargetValue, 0.5f, onProgressFull)));
            }
            else
            {
                slider.value = sliderTargetValue;
                // Without animation, the callback runs only when the level exactly equals the
                // target.
                if (level == multiplierTargetLevel && onProgressFull != null)
                {
                    onProgressFull();
                }
            }
        }

        public void UpdateTotalDamage()
        {
            // Tweens the total from the baseline to the current total over one second and spawns a
            // floating label for the difference. For example, a baseline of 1300 and a current
            // total of 1500 show "+200", with the text passing 1400 halfway.
            var startingTotalDPS = this.startingTotalDPS;
            var endingTotalDPS = LocalPlayer.data.heroes.CalculateTotalPassiveDPS();
            totalDPSUpdateRoutine = TotalDPSAnimateRoutine(startingTotalDPS, endingTotalDPS, 1f);
            StartCoroutine(totalDPSUpdateRoutine);

            var changeDamage = endingTotalDPS - startingTotalDPS;
            SpawnDPSChangePrefab(changeDamage, totalDPSUpgradeSpawnPoint);
            startingDPSInvalid = true;
        }

        private double CalculateStartingTotalPassiveDPS()
        {
            var content = currentlyShowingContent;

            // The baseline treats the whole change in total DPS as coming from this hero. With a
            // current total of 1500, old damage 100 and new damage 300, it is 1500 - 200 = 1300.
            var changeDamage = content.newDamage - content.oldDamage;
            var startingTotalDPS = LocalPlayer.data.heroes.CalculateTotalPassiveDPS() - changeDamage;
            return startingTotalDPS;
        }

        private void SpawnDPSChangePrefab(double damageChange, Transform parent)
        {
            var instance = Instantiate(dpsChangeEffectPrefab, parent.position, Quaternion.identity) as GameObject;
            // The local scale is saved before reparenting and restored after, because SetParent
            // with worldPositionStays true rescales the instance to keep its world scale under the
            // new parent.
            var scale = instance.transform.localScale;
            instance.transform.SetParent(parent, true);
            instance.transform.localScale = scale;
            // The prefab must have a Text somewhere among its children to receive the label.
            instance.GetComponentInChildren<Text>().text = "+" + Big.FormatShort(damageChange, "0.00");
        }

        private void InitContent()
        {
            // Parked content is taken only once. A later call with nothing parked keeps showing
            // the same content.
            if (contentToSpawn != null)
            {
                currentlyShowingContent = contentToSpawn;
                contentToSpawn = null;
            }

            if (startingDPSInvalid)
            {
                startingTotalDPS = CalculateStartingTotalPassiveDPS();
                if (totalDPSUpdateRoutine != null)
                {
                    // Stops any running total tween so it cannot overwrite the text with values
                    // based on the old baseline.
                    StopCoroutine(totalDPSUpdateRoutine);
                }
                startingDPSInvalid = false;
            }
        }

        private IEnumerator SliderAnimateRoutine(Slider slider, float from, float to, float duration, Action onProgressFull = null)
        {
            var t = 0f;

            while (t <= duration)
            {
                // The curve turns linear progress t/duration into eased progress. It is sampled
                // before t advances, so the first frame shows the start value.
                var animationT = multiplierProgressSliderAnimationCurve.Evaluate(t/duration);

                slider.value = Mathf.Lerp(from, to, animationT);

                t += Time.deltaTime;

                yield return null;
            }

            // The callback runs only when the tween aimed at a full bar, with a small tolerance
            // for float error.
            if (onProgressFull != null && to >= (1f - 0.001f))
            {
                onProgressFull();
            }
        }

        private IEnumerator TotalDPSAnimateRoutine(double from, double to, float duration)
        {
            var t = 0f;

            while(t <= duration)
            {
                // Linear in time: for example, from 1300 to 1500 over 1 second, t = 0.25 gives
                // 1350.
                tweenedTotalDPS = from + (to-from) * t / duration;
                totalDPSText.text = Big.FormatShort(tweenedTotalDPS, "0.00");

                t += Time.deltaTime;

                yield return null;
            }
        }

        private void OnFiendMultiplierUpgraded()
        {
            animator.SetTrigger("FiendMultiplierUnlocked");
            multiplierProgressSlider.value = 0;
            // Once a segment fills, the bar empties and the label shows the new level against the
            // next target.
            multiplierLevelsText.text = currentlyShowingContent.newFiendLevel + "/" + currentlyShowingContent.futureMultiplierTargetLevel;
        }

        private void OnAllFiendsMultiplierUpgraded()
        {
            animator.SetTrigger("AllFiendsMultiplierUnlocked");
            allFiendsMultiplierProgressSlider.value = 0;
            allFiendsMultiplierLevelText.text = currentlyShowingContent.newTotalHeroLevel + "/" + currentlyShowingContent.futureAllFiendsMultiplierTargetLevel;
        }

        private void ResetMultiplierSliderCoroutines()
        {
            // Every stored tween is stopped and the list is emptied, so handles do not build up
            // across showings.
            foreach (var routine in sliderAnimateRoutines)
            {
                if (routine != null)
                {
                    StopCoroutine(routine);
                }
            }
            sliderAnimateRoutines.Clear();
        }
    }
}
