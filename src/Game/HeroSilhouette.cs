/*
 * Creates a hero's silhouette sprite from the prefab in GameSettings under a parent, and lets
 * callers swap the sprite, show or hide it, and dim it to half alpha.
 */
using UnityEngine;

namespace Game
{
	public class HeroSilhouette : MonoBehaviour
	{
		public SpriteRenderer spriteRenderer;

		private static readonly Color fullColor = new Color(1f, 1f, 1f, 1f);

		private static readonly Color dimmedColor = new Color(1f, 1f, 1f, 0.5f);

		public static HeroSilhouette Spawn(Transform parent, HeroType heroType)
		{
			HeroSilhouette heroSilhouettePrefab = GameSettings.Instance().heroSilhouettePrefab;
			HeroSilhouette heroSilhouette = UnityEngine.Object.Instantiate(heroSilhouettePrefab);
			if (heroSilhouette != null)
			{
				heroSilhouette.transform.SetParent(parent, false);
				heroSilhouette.SetContent(heroType);
			}
			return heroSilhouette;
		}

		public void SetContent(HeroType heroType)
		{
			// A null heroType clears the sprite; it is reassigned only when it differs.
			Sprite sprite = (!(heroType != null)) ? null : heroType.silhouetteSprite;
			if (sprite != spriteRenderer.sprite)
			{
				spriteRenderer.sprite = sprite;
			}
		}

		public void SetVisible(bool isVisible)
		{
			base.gameObject.SetActiveChecked(isVisible);
		}

		public void SetDimmed(bool isDimmed)
		{
			spriteRenderer.color = ((!isDimmed) ? fullColor : dimmedColor);
		}
	}
}
