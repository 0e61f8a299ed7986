/*
 * Shows "collected/total", where total is the number of hero types in the settings and collected
 * counts non-null heroes in the active team. The count is recomputed on enable and each time
 * Heroes.onHeroBought fires.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
	public class HeroCounterText : MonoBehaviour
	{
		public Text counterText;

		private void OnEnable()
		{
			Heroes.onHeroBought += OnHeroBought;

			UpdateText();
		}

		private void OnDisable()
		{
			Heroes.onHeroBought -= OnHeroBought;
		}

		private void UpdateText()
		{
			int totalHeroCount = HeroSettings.Instance().heroTypes.Length;

			List<Hero> allHeroes = LocalPlayer.data.heroes.GetHeroList();

			int collectedHeroCount = 0;
			for (int i = 0; i < allHeroes.Count; i++)
			{
				if (allHeroes[i] != null && allHeroes[i].IsInActiveTeam)
				{
					collectedHeroCount++;
				}
			}

			// Caps the collected count at the total. For example, 12 active heroes with 10 types
			// shows "10/10".
			collectedHeroCount = Mathf.Min(collectedHeroCount, totalHeroCount);

			counterText.text = collectedHeroCount.ToString() + "/" + totalHeroCount.ToString();
		}

		private void OnHeroBought(Heroes.HeroBuyEventArgs eventArgs)
		{
			UpdateText();
		}
	}
}
