/*
 * Fills one fiendship switch card with a hero's localized name, the localized description of a
 * fiendship power (doubled or not), the hero's evolution stage icon and the power's icon. Each
 * call overwrites every text and image, so one card can be reused for different heroes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class FiendSwitchCard : MonoBehaviour
	{
		public Text heroNameText;
		public Text powerBonusText;
		public Image cardImage;
		public Image heroImage;
		public Image powerImage;


		public void SetContent(string heroId, FiendshipPowerId powerId, bool isDoubled)
		{
			string heroName = string.Empty;
			string powerDescr = string.Empty;
			Sprite powerSprite = null;
			Sprite evolutionStageSprite = null;
			Sprite cardSprite = null;


			// If the id matches no hero, every local keeps its empty or null default, so the card
			// is blanked rather than left showing the previous hero.
			Hero hero = LocalPlayer.data.heroes.GetHeroById(heroId);
			if (hero != null)
			{
				HeroType heroType = hero.Type;
				FiendshipPowerStatsTable powerStatsTable = SheetDataIndex.Instance().fiendshipPowerStatsTable;
				FiendshipPowerStats powerStats = powerStatsTable.GetStats(powerId);
				
				heroName = heroType.Stats.GetLocalizedName();

				powerDescr = RemovedLocalPlayer.data.fiendships.GetFiendshipLocalizedDescription(powerId, isDoubled);

				evolutionStageSprite = hero.GetEvolutionStageIconSprite();
				
				powerSprite = powerStats.iconSprite;
			}
			


			heroNameText.text = heroName;
			powerBonusText.text = powerDescr;

			cardImage.sprite = cardSprite;
			heroImage.sprite = evolutionStageSprite;
			powerImage.sprite = powerSprite;

			// The power icon is hidden whenever no sprite was found, for example after a failed
			// hero lookup.
			powerImage.gameObject.SetActive(powerImage.sprite != null);
		}
	}
}
