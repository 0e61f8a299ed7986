/*
 * Shows artifact images through a pool of item instances. New items are created from the prefab
 * only when the pool is shorter than the list, the first items are filled in order, the rest are
 * hidden, and the root is hidden when nothing is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class ArtifactUnlockList : MonoBehaviour {
		public GameObject root;
		public Transform itemContainer;
		public ArtifactUnlockListItem itemPrefab;

		List<ArtifactUnlockListItem> items;

		public void SetContent(List<ArtifactStats> artifacts) {
			if (items == null) {
				items = new List<ArtifactUnlockListItem>();
			}

			// A null list counts as empty, which hides every pooled item and the root.
			int artifactsCount = artifacts != null ? artifacts.Count : 0;

			// Create excess items
			while (items.Count < artifactsCount) {
				GameObject newItemGo = Instantiate(itemPrefab.gameObject);
				// Passing false keeps the prefab's local layout instead of its world position.
				newItemGo.transform.SetParent(itemContainer, false);
				newItemGo.transform.SetAsLastSibling();
				var newItem = newItemGo.GetComponent<ArtifactUnlockListItem>();
				items.Add(newItem);
			}

			// Set content for active items
			for (int i = 0; i < artifactsCount; i++) {
				items[i].SetContent(artifacts[i]);
				items[i].gameObject.SetActiveChecked(true);
			}

			// Disable unused items
			for (int i = artifactsCount; i < items.Count; i++) {
				items[i].gameObject.SetActiveChecked(false);
			}

			root.SetActiveChecked(artifactsCount > 0);
		}
	}
}
