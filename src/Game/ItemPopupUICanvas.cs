using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    /// <summary>
    /// Popup showing an item's icon and name. Artifacts get their own header. It holds a fixed pool
    /// of stats cells created at spawn.
    /// </summary>
    public class ItemPopupUICanvas : MonoBehaviour
    {
        public Text headerText;
        public Text itemNameText;
        public Image itemImage;
        public string itemHeaderText = "Item";
        public string artifactHeaderText = "Artifact";

        public ItemPopupUIStatsCell statsCellPrefab;
        public Transform statsGridTransform;
        public Animator appearAnimator;

        List<ItemPopupUIStatsCell> cells;
        InventoryItem item;
        ArtifactItem artifactItem;

        static readonly int statsCellCount = 3;

        /// <summary>
        /// Use this method to spawn the actual instance of this UI
        /// </summary>
        /// <param name="item">The item to show in the UI, or null if you don't know this information.</param>
        /// <param name="artifactItem">The artifactItem to show in the UI, or null if you don't know this information.</param>
        /// <param name="itemPopupPrefab">Prefab reference to self. Many platform specific differences will allow for this to be slightly different than the root prefab.</param>
        /// <returns>The instance of this UI</returns>
        public static ItemPopupUICanvas Spawn(InventoryItem item, ArtifactItem artifactItem, ItemPopupUICanvas itemPopupPrefab)
        {
            GameObject itemPopup = Instantiate(itemPopupPrefab.gameObject);
            ItemPopupUICanvas itemPopupUICanvas = itemPopup.GetComponent<ItemPopupUICanvas>();
            // Cells must exist before Init, because RefreshContent loops over the cell list.
            itemPopupUICanvas.SpawnStatsCells(statsCellCount);
            itemPopupUICanvas.Init(item, artifactItem);
            itemPopupUICanvas.AnimateAppear();
            return itemPopupUICanvas;
        }

        void SpawnStatsCells(int count)
        {
            cells = new List<ItemPopupUIStatsCell>(count);

            for (int i = 0; i < count; i++)
            {
                GameObject cellObject = (GameObject)Instantiate(statsCellPrefab.gameObject, statsGridTransform.position, Quaternion.identity);
                // With worldPositionStays false, the cell keeps its prefab layout values under the
                // grid.
                cellObject.transform.SetParent(statsGridTransform, false);
                cells.Add(cellObject.GetComponent<ItemPopupUIStatsCell>());
                // Cells start hidden; RefreshContent decides which ones show.
                cellObject.SetActiveChecked(false);
            }
        }

        public void ShowPopup()
        {
            ShowPopup(null, null);
        }

        /// <summary>
        /// Show popup after initialization.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="artifactItem"></param>
        public void ShowPopup(InventoryItem item, ArtifactItem artifactItem)
        {
            // Acts only while hidden. Calling it while shown neither refreshes nor replays the
            // appear animation.
            if (!gameObject.activeSelf)
            {
                // A null item keeps the previously set item and artifact and just redraws them.
                if (item != null)
                {
                    Init(item, artifactItem);
                }
                else
                {
                    RefreshContent();
                }
                
                gameObject.SetActiveChecked(true);
                AnimateAppear();
            }
        }

        void AnimateAppear()
        {
            if (appearAnimator != null)
            {
                appearAnimator.SetTrigger("appear");
            }
        }

        public void HidePopup()
        {
            gameObject.SetActiveChecked(false);
        }

        public bool IsShowing()
        {
            return gameObject.activeSelf;
        }

        void Init(InventoryItem item, ArtifactItem artifactItem)
        {
            this.item = item;
            this.artifactItem = artifactItem;
            RefreshContent();
        }

        void RefreshContent()
        {
            int shownCellCount = 0;

            // With no item, the texts and icon keep whatever they showed before.
            if (item != null)
            {
                // The artifact header needs both the artifact flag and artifact data. Otherwise
                // the plain item header and name are used.
                bool isArtifactItem = item.isArtifact && artifactItem != null;

                if (isArtifactItem)
                {
                    headerText.text = artifactHeaderText;
                    itemNameText.text = artifactItem.GetLocalizedUniqueName();
                }
                else
                {
                    headerText.text = itemHeaderText;
                    itemNameText.text = item.GetLocalizedName(false);
                }

                itemImage.sprite = item.sprite;
            }

            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].gameObject.SetActiveChecked(i < shownCellCount);
            }
        }
    }
}
