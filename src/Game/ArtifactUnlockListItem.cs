/*
 * Shows one artifact by copying its sprite into the image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class ArtifactUnlockListItem : MonoBehaviour {
		public Image artifactImage;

		public void SetContent(ArtifactStats artifact) {
			artifactImage.sprite = artifact.sprite;
		}
	}
}
