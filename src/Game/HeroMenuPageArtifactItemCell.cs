using UnityEngine;

namespace Game
{
	/// <summary>
	/// A relic in the hero menu's relic page. Pressed normally it opens the relic's popup; in
	/// UnlockSelect mode (the page's equip mode) it equips the relic.
	/// </summary>
	public class HeroMenuPageArtifactItemCell : MonoBehaviour
	{
		public enum Mode
		{
			Normal,
			UnlockSelect
		}

		public ArtifactItem artifactItem { get; private set; }
		public Mode mode { get; private set; }

		public void SetContent(ArtifactItem artifactItem)
		{
			this.artifactItem = artifactItem;
		}

		public void SetMode(Mode mode)
		{
			this.mode = mode;
		}

		public void OnPressed()
		{
			if (mode == Mode.UnlockSelect)
			{
				bool isEquipped = LocalPlayer.data.artifacts.Equip(artifactItem);
				Debug.Log("Relic " + artifactItem.id + (isEquipped ? " equipped" : ": no free slot to equip it"));
			}
			else
			{
				ArtifactItemPopup.Spawn(new ArtifactItemPopup.Content { artifactItem = artifactItem });
			}
		}
	}
}
