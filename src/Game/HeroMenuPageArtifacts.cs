/*
 * Builds the relic page of the hero menu and keeps it in step with the player's Artifacts data.
 * Each enable rebuilds three lists of cells: equipped relics followed by empty equip cells,
 * discovered relics, and undiscovered relics. Each sold, equipped or slot-purchase event rebuilds
 * them again. Empty sections are hidden, and a lock overlay shows until the Artifacts feature is
 * unlocked. Pressing an empty equip cell enters an equip mode that scrolls to the discovered
 * relics, puts their cells in UnlockSelect mode and hides a configured set of objects; leaving the
 * mode shows them again. Coroutines block all input through CustomInputFilter while a mode
 * transition runs, and OnDisable lifts that block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace Game
{
    public class HeroMenuPageArtifacts : MonoBehaviour
    {
        /// <summary>
        /// Only OnEnable and SetEquipMode change this. SetEquipMode compares this stored value with
        /// the requested one to decide which transition coroutine to start.
        /// </summary>
        public bool inEquipMode { get; private set; }

        public Transform ownedArtifacts;
        public Transform discoveredArtifacts;
        public Transform undiscoveredArtifacts;

        public HeroMenuPageArtifactItemCell artifactItemCellPrefab;
        public Transform lockedContainer;

        public HorizontalScrollSnap horizontalScrollSnap;

        public HeroMenuPageArtifactEquipCell equipCellPrefab;

        public ScrollRect scrollRect;
        public RectTransform scrollRectContentPanel;
        public ScrollTarget yourRelicsScrollTarget;
        public ScrollTarget discoveredRelicsScrollTarget;
        public AnimationCurve scrollAnimationCurve;

        public GameObject discoveredArtifactsHeader;
        public GameObject undiscoveredArtifactsHeader;
        public GameObject cancelUnlockModeButton;

        /// <summary>
        /// These are hidden once the scroll into equip mode has finished. They are shown again at
        /// once when equip mode ends or the page is enabled.
        /// </summary>
        public GameObject[] itemsToDisableWhenInEquipMode;

        private void OnEnable()
        {
            // The rebuild runs before the subscriptions, so the page starts from current data even
            // though events raised while it was disabled were not received.
            RefreshContent();
            Artifacts.onArtifactSold += OnArtifactAction;
            Artifacts.onArtifactEquipped += OnArtifactAction;
            Artifacts.onArtifactSlotPurchased += OnArtifactSlotPurchased;
            // Opening an item popup cancels equip mode through the same handler as the cancel
            // button.
            ArtifactItemPopup.onPopupOpened += OnCancelButtonPressed;
            // Clearing the flag first means the SetEquipMode(false) below starts no end-of-mode
            // coroutine. It only resets the discovered cells to Normal and hides the cancel
            // button.
            inEquipMode = false;
            // Restores objects that stayed hidden if the page was disabled while in equip mode.
            foreach(var objectToDisable in itemsToDisableWhenInEquipMode)
            {
                objectToDisable.SetActive(true);
            }
            SetEquipMode(false);
        }

        private void OnDisable()
        {
            Artifacts.onArtifactSold -= OnArtifactAction;
            Artifacts.onArtifactEquipped -= OnArtifactAction;
            Artifacts.onArtifactSlotPurchased -= OnArtifactSlotPurchased;
            ArtifactItemPopup.onPopupOpened -= OnCancelButtonPressed;

            // Stops any equip-mode transition that is still waiting on its delay, and lifts the
            // input block that it holds.
            StopAllCoroutines();
            CustomInputFilter.SetAllInputBlock(false);
        }

        private void Update()
        {
            // Marks the relic changes as seen on every frame in which the scroll snap shows its
            // first screen, index 0.
            if (horizontalScrollSnap.CurrentScreen() == 0)
            {
                LocalPlayer.data.artifacts.MarkChangesAsSeen();
            }
        }

        private void RefreshContent()
        {
            // Destroy removes each old cell at the end of the current frame, not immediately.
            DestroyAllChildren(ownedArtifacts);
            DestroyAllChildren(discoveredArtifacts);
            DestroyAllChildren(undiscoveredArtifacts);

            // Equipped relics come first in the owned list, so the empty equip cells added below
            // follow them.
            AddArtifactsAsChildren(LocalPlayer.data.artifacts.GetEquippedArtifacts(), ownedArtifacts);

            // Free slots are the slot count minus the equipped relics that are no subscription's (a
            // subscription's relic takes no slot). For example, 5 slots with 3 such relics equipped
            // gives 2 equip cells. A result of zero or less adds none.
            int numEquipCells = LocalPlayer.data.artifacts.SlotCount - LocalPlayer.data.artifacts.GetCountOfEquippedNonSubscriptionArtifacts();
            for (int i = 0; i < numEquipCells; i++)
            {
                AddEquipCell(ownedArtifacts);
            }

            AddArtifactsAsChildren(LocalPlayer.data.artifacts.GetDiscoveredArtifacts(), discoveredArtifacts);
            AddArtifactsAsChildren(LocalPlayer.data.artifacts.GetUndiscoveredArtifacts(), undiscoveredArtifacts);

            // A section with no cells is hidden together with its header.
            bool discoveredArtifactsHasItems = discoveredArtifacts.childCount > 0;
            discoveredArtifacts.gameObject.SetActive(discoveredArtifactsHasItems);
            discoveredArtifactsHeader.SetActive(discoveredArtifactsHasItems);

            bool undiscoveredArtifactsHasItems = undiscoveredArtifacts.childCount > 0;
            undiscoveredArtifacts.gameObject.SetActive(undiscoveredArtifactsHasItems);
            undiscoveredArtifactsHeader.SetActive(undiscoveredArtifactsHasItems);

            // The overlay is shown while the Artifacts feature is still locked and hidden once it
            // is unlocked.
            lockedContainer.gameObject.SetActive(!LocalPlayer.data.features.IsFeatureUnlocked(FeatureId.Artifacts));

        }

        private void DestroyAllChildren(Transform parent)
        {
            foreach (Transform child in parent)
            {
                Destroy(child.gameObject);
            }
        }

        private void AddArtifactsAsChildren(List<ArtifactItem> artifacts, Transform parentTransform)
        {
            for (int i = 0; i < artifacts.Count; i++)
            {
                // One cell is made per relic, in list order.
                HeroMenuPageArtifactItemCell artifactItemCell = (HeroMenuPageArtifactItemCell)Instantiate(artifactItemCellPrefab);
                artifactItemCell.SetContent(artifacts[i]);
                artifactItemCell.transform.SetParent(parentTransform);
                // SetParent without a second argument keeps the cell's world transform. Scale and
                // local position are therefore reset afterwards, putting the cell at unit scale at
                // the origin of its new parent.
                artifactItemCell.transform.localScale = Vector3.one;
                artifactItemCell.transform.localPosition = Vector3.zero;
            }
        }

        private void AddEquipCell(Transform parentTransform)
        {
            HeroMenuPageArtifactEquipCell artifactEquipCell = (HeroMenuPageArtifactEquipCell)Instantiate(equipCellPrefab);
            artifactEquipCell.transform.SetParent(parentTransform);
            artifactEquipCell.transform.localScale = Vector3.one;
            artifactEquipCell.transform.localPosition = Vector3.zero;

            // Every empty equip cell routes its button to OnEquipButtonPressed.
            artifactEquipCell.SetOnEquipButtonPressed(OnEquipButtonPressed);
        }

        private void OnArtifactAction(ArtifactItem artifactItem)
        {
            // This handles both sold and equipped events. The rebuild runs before SetEquipMode so
            // the newly created discovered cells also get their mode reset to Normal. The view
            // then scrolls back to the player's own relics over 0.5 seconds.
            RefreshContent();
            SetEquipMode(false);
            ScrollRectUtils.AnimateScrollRect(scrollRect, yourRelicsScrollTarget, 0.5f, scrollAnimationCurve);
        }

        void OnArtifactSlotPurchased()
        {
            // This only rebuilds; equip mode and the scroll position are left as they are.
            RefreshContent();
        }

        private void SetEquipMode(bool inEquipMode)
        {
            // A transition coroutine starts only when the mode actually changes. Calling with the
            // current value starts none but still reapplies the cell modes and the cancel button.
            if (!this.inEquipMode && inEquipMode)
            {
                StartCoroutine(StartEquipModeCoroutine());
            }
            else if (this.inEquipMode && !inEquipMode)
            {
                StartCoroutine(EndEquipModeCoroutine());
            }

            this.inEquipMode = inEquipMode;

            // Without an includeInactive argument, GetComponentsInChildren skips inactive objects.
            // When the discovered container is hidden for being empty, no cell is changed.
            var artifactItemCells = discoveredArtifacts.GetComponentsInChildren<HeroMenuPageArtifactItemCell>();
            foreach(var artifactItemCell in artifactItemCells)
            {
                var mode = inEquipMode ? HeroMenuPageArtifactItemCell.Mode.UnlockSelect : HeroMenuPageArtifactItemCell.Mode.Normal;
                artifactItemCell.SetMode(mode);
            }

            cancelUnlockModeButton.SetActive(inEquipMode);
        }

        private IEnumerator StartEquipModeCoroutine()
        {
            // Input stays blocked from the start of the scroll until the objects are hidden and
            // the content is repositioned.
            CustomInputFilter.SetAllInputBlock(true);

            float scrollDuration = 0.5f;
            ScrollRectUtils.AnimateScrollRect(scrollRect, discoveredRelicsScrollTarget, scrollDuration, scrollAnimationCurve);

            // Waits for the 0.5 second scroll plus 0.1 seconds, 0.6 seconds in all, so the scroll
            // has finished before any object is hidden.
            yield return new WaitForSeconds(scrollDuration + 0.1f);

            foreach(var objectToDisable in itemsToDisableWhenInEquipMode)
            {
                objectToDisable.SetActive(false);
            }

            // Snaps the content panel, without animation, to the y value that
            // yourRelicsScrollTarget reports once the objects are hidden, keeping the panel's x.
            scrollRectContentPanel.anchoredPosition = new Vector2(scrollRectContentPanel.anchoredPosition.x, yourRelicsScrollTarget.GetTargetY());

            CustomInputFilter.SetAllInputBlock(false);
        }

        private IEnumerator EndEquipModeCoroutine()
        {
            CustomInputFilter.SetAllInputBlock(true);

            // The hidden objects reappear at once, before the wait.
            foreach(var objectToDisable in itemsToDisableWhenInEquipMode)
            {
                objectToDisable.SetActive(true);
            }

            float scrollDuration = 0.5f;
            // Input stays blocked for 0.5 seconds, the same length as the scroll that
            // OnArtifactAction starts right after leaving equip mode.
            yield return new WaitForSeconds(scrollDuration);

            CustomInputFilter.SetAllInputBlock(false);
        }

        public void OnEquipButtonPressed()
        {
            // A second press while already in equip mode only scrolls back to the discovered
            // relics.
            if (inEquipMode)
            {
                ScrollRectUtils.AnimateScrollRect(scrollRect, discoveredRelicsScrollTarget, 0.5f, scrollAnimationCurve);
            }
            else
            {
                SetEquipMode(true);
            }
        }

        public void OnCancelButtonPressed()
        {
            // Does nothing outside equip mode, so a popup opening in normal mode changes nothing
            // here.
            if (inEquipMode)
            {
                SetEquipMode(false);
            }
        }

        /// <summary>
        /// The slot purchase button offers the next slot for its price, which can be bought only
        /// while more relics are discovered than free slots wait for them.
        /// </summary>
        public void OnSlotPurchaseButtonPressed()
        {
            Artifacts artifacts = LocalPlayer.data.artifacts;
            // Price and canPurchase are read once, when the popup is spawned, and the cast to int
            // drops any fractional part of the cost. onBuy only logs the result of PurchaseSlot.
            // On success it reports SlotCount; on failure it reports the next slot's cost, read
            // after the attempt.
            NoEmptyArtifactSlotsPopup.Spawn(new NoEmptyArtifactSlotsPopup.Offer
            {
                buyPrice = (int)artifacts.GetCostOfNextSlotPurchase(),
                canPurchase = artifacts.CanPurchaseNewSlot(),
                onBuy = () => Debug.Log(artifacts.PurchaseSlot() ? "Relic slots: " + artifacts.SlotCount : "Relic slot for " + artifacts.GetCostOfNextSlotPurchase() + " crystals refused")
            });
        }
    }
}
