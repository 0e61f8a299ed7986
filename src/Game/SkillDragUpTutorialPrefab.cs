/*
 * Sets a tutorial prefab's hero image to the sprite for a power color, using the green sprite for
 * any color without its own case.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class SkillDragUpTutorialPrefab : MonoBehaviour
	{
		public Image heroImage;

		public Sprite greenHeroSprite;
		public Sprite purpleHeroSprite;
		public Sprite yellowHeroSprite;
		public Sprite redHeroSprite;
		public Sprite blueHeroSprite;

		private Sprite GetColorBasedSprite(PowerColor powerColor)
		{
			switch (powerColor)
			{
			case PowerColor.Purple:
				return purpleHeroSprite;
			case PowerColor.Red:
				return redHeroSprite;
			case PowerColor.Blue:
				return blueHeroSprite;
			case PowerColor.Yellow:
				return yellowHeroSprite;
			case PowerColor.Green:
				return greenHeroSprite;
			}

			//default to green hero if color is not defined (white)
			return greenHeroSprite;
		}

		/// <summary>
		/// The lookup and its green fallback are in GetColorBasedSprite.
		/// </summary>
		public void SetColorBasedSprite(PowerColor powerColor)
		{
			heroImage.sprite = GetColorBasedSprite(powerColor);
		}
	}
}
