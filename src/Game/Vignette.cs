/*
 * Shows an overlay with see-through holes over given UI elements, optionally with a pointer ring
 * and instruction text. The overlay lives in its own scene. The first Show stores the request in
 * targetToShow and loads that scene additively, and the scene's Vignette registers as instance in
 * Awake and takes the stored request. Later Show calls go straight to the instance, where
 * InitTarget sizes a hole per target and RectInverseFiller fills the space around the holes.
 */
namespace Game {
    using System;
    using System.Collections.Generic;
    using UnityEngine.SceneManagement;
    using UnityEngine;
    using UnityEngine.UI;

    public class Vignette : MonoBehaviour {
        public class VignetteTarget {
            public RectTransform targetRect;
            public float padding;
            public bool shouldExpandToCircle;
            public bool hasPointerRing;
            public string instructionText;
            public ExtraTarget[] extraTargets;
            public bool useSmallText;
        }
        public class ExtraTarget {
            public RectTransform targetRect;
            public float padding;
            public bool shouldExpandToCircle;
        }
        static readonly string SCENE_NAME = "Vignette";
        static Vignette instance;
        public static bool IsSpawned {
            get {
                return instance != null;
            }
        }
        /// <summary>
        /// Set while the scene loads, so further Show calls before Awake only replace the pending
        /// request instead of loading the scene again.
        /// </summary>
        static bool isSpawning;

        public Canvas canvas;
        public RectInverseFiller rectInverseFiller;
        public GameObject visualRoot;
        public List<RectTransform> holeRectTransforms;
        public GameObject pointerRing;
        public GameObject hugeInstructionTextContainer;
        public GameObject smallInstructionTextContainer;
        public Text hugeInstructionText;
        public Text smallInstructionText;

        VignetteTarget target;
        /// <summary>
        /// Holds the request until InitTarget takes it. It survives until an instance exists.
        /// </summary>
        static VignetteTarget targetToShow;

        public static void Show(RectTransform targetRect, float padding=0, bool shouldExpandToCircle=true, bool hasPointerRing=false, string instructionText="", ExtraTarget[] extraTargets = null, bool useSmallText = false) {
            Vignette.Show(new VignetteTarget {
                targetRect = targetRect,
                padding = padding,
                shouldExpandToCircle = shouldExpandToCircle,
                hasPointerRing = hasPointerRing,
                instructionText = instructionText,
                extraTargets = extraTargets,
                useSmallText = useSmallText,
            });
        }
        public static void Show(VignetteTarget target) {
            Vignette.targetToShow = target;

            if (Vignette.instance != null) {
                Vignette.instance.SetVisible(true);
                Vignette.instance.InitTarget();
            }
            else if (Vignette.isSpawning == false) {
                Vignette.isSpawning = true;
                SceneManager.LoadScene(SCENE_NAME, LoadSceneMode.Additive);
            }
        }
        void Awake() {
            if (Vignette.isSpawning) {
                this.SetVisible(true);
                Vignette.isSpawning = false;
            }

            Vignette.instance = this;
            
            // The canvas must have a world camera assigned. That camera's object is switched off
            // and the canvas uses MainUICamera's camera instead.
            this.canvas.worldCamera.gameObject.SetActiveChecked(false);
            this.canvas.worldCamera = MainUICamera.Instance.GetComponent<Camera>();

            this.InitTarget();
        }
        void InitTarget() {
            // A pending request replaces the current target. With none pending, the previous
            // target is shown again, and with no target at all the overlay is hidden.
            if (Vignette.targetToShow != null) {
                this.target = Vignette.targetToShow;
                Vignette.targetToShow = null;
            }
            if (this.target == null) {
                SetVisible(false);
                return;
            }

            SetVisible(true);

            bool hasInstructionText = false;
            bool useSmallText = false;
            if (target != null) {
                int index = 0;
                // index counts only the holes actually placed. AddHole skips null RectTransforms
                // without advancing it, so there are no gaps.
                this.AddHole(ref index, this.target.targetRect, this.target.shouldExpandToCircle, this.target.padding);
                if (this.target.extraTargets != null) {
                    for (int i = 0; i < this.target.extraTargets.Length; i++) {
                        ExtraTarget extraTarget = this.target.extraTargets[i];
                        if (extraTarget != null) {
                            this.AddHole(ref index, extraTarget.targetRect, extraTarget.shouldExpandToCircle, extraTarget.padding);
                        }
                    }
                }
                int usedIndexCount = index;
                // Holes beyond those this target uses are hidden, and the filler considers only
                // the first usedIndexCount holes.
                for (; index < this.holeRectTransforms.Count; ++index) {
                    this.holeRectTransforms[index].gameObject.SetActiveChecked(false);
                }
                this.rectInverseFiller.CreateFill(this.holeRectTransforms, usedIndexCount);

                // Only an exactly empty string counts as having no text.
                hasInstructionText = this.target.instructionText != string.Empty;
                useSmallText = this.target.useSmallText;
                this.hugeInstructionText.text = this.target.instructionText;
                this.smallInstructionText.text = this.target.instructionText;
            }

            // At most one text container is shown: the small one when useSmallText is set, the
            // huge one otherwise.
            hugeInstructionTextContainer.gameObject.SetActiveChecked(hasInstructionText && !useSmallText);
            smallInstructionTextContainer.gameObject.SetActiveChecked(hasInstructionText && useSmallText);

            this.SetPointerRingVisible(this.target != null && this.target.hasPointerRing);
        }
        void AddHole(ref int index, RectTransform targetRectTransform, bool shouldExpandToCircle, float padding) {
            if (index >= 0) {
                if (targetRectTransform != null) {
                    RectTransform holeRect = this.GetOrCreateHole(index);

                    // The hole is centred on the target's rect centre in world space but keeps its
                    // own z.
                    Vector3 worldPosition = targetRectTransform.TransformPoint(targetRectTransform.rect.center);
                    worldPosition.z = holeRect.position.z;
                    holeRect.position = worldPosition;

                    Rect rect = targetRectTransform.rect;
                    float width = rect.width;
                    float height = rect.height;

                    // Example: an 80x40 target with expansion and padding 10 gives a 90x90 hole;
                    // without expansion it gives 90x50. Padding is added once per dimension and
                    // ignored when zero or negative. The size comes from the target's local rect
                    // without any space conversion.
                    if (shouldExpandToCircle) {
                        float maxSize = Mathf.Max(width, height);
                        width = maxSize;
                        height = maxSize;
                    }
                    if (padding > 0) {
                        width += padding;
                        height += padding;
                    }
                    holeRect.sizeDelta = new Vector2(width, height);
                    holeRect.gameObject.SetActiveChecked(true);
                    ++index;
                }
            }
        }
        RectTransform GetOrCreateHole(int index) {
            while (index >= this.holeRectTransforms.Count) {
                // New holes are cloned from the entry at index 1 under its parent, so the list
                // needs at least two holes before it can grow.
                RectTransform derivationRectTransform = this.holeRectTransforms[1];
                GameObject holeRecCopy = GameObject.Instantiate(derivationRectTransform.gameObject);
                RectTransform holeRect = holeRecCopy.GetComponent<RectTransform>();
                holeRect.SetParent(derivationRectTransform.parent, worldPositionStays: false);
                this.holeRectTransforms.Add(holeRect);
            }
            return this.holeRectTransforms[index];
        }

        /// <summary>
        /// Unlike Hide, also drops the pending and current targets, so a request still waiting for
        /// the scene load is never shown.
        /// </summary>
        public static void HideAndCancelShow() {
            Vignette.Hide();
            Vignette.targetToShow = null;

            if (Vignette.instance != null) {
                Vignette.instance.target = null;
            }
        }
        public static void Hide() {
            if (Vignette.instance != null) {
                // Only the visual is hidden. The target is kept, and a request waiting for the
                // scene load is not cancelled.
                Vignette.instance.SetVisible(false);
            }
        }

        public void SetVisible(bool isVisible) {
            this.visualRoot.SetActiveChecked(isVisible);
        }
        void SetPointerRingVisible(bool isVisible) {
            this.pointerRing.SetActiveChecked(isVisible);

            if (isVisible) {
                // Particle systems on the ring object itself are restarted each time it is shown,
                // and Play(false) leaves child systems out.
                ParticleSystem[] particleSystems = this.pointerRing.GetComponents<ParticleSystem>();
                if (particleSystems != null) {
                    for (int i = 0; i < particleSystems.Length; i++) {
                        particleSystems[i].Play(false);
                    }
                }
            }
        }
    }
}
