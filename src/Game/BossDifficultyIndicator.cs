using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Follows the difficulty of the current stage's boss (its health per second of boss time
	/// against the player's damage) and tells when it changes from the one that it first found.
	/// </summary>
	public class BossDifficultyIndicator : MonoBehaviour
	{
		public static event Action<BossDifficultyData.BossDifficulty> onBossDifficultyChanged;

		BossDifficultyData.BossDifficulty shownDifficulty;

		public static BossDifficultyData.BossDifficulty CalculateCurrentStageBossDifficultyLevel()
		{
			int stageNumber = StageDefinition.Current.StageNumber;
			double bossDuration = GameFormulas.GetBossDuration(stageNumber);
			double bossHealth = GameFormulas.CalculateEncounterHealth(stageNumber, 0, true);
			return BossDifficultyData.Instance.GetDifficultyLevel(bossHealth / ((bossDuration > 0) ? bossDuration : 1));
		}

		void Update()
		{
			BossDifficultyData.BossDifficulty difficulty = CalculateCurrentStageBossDifficultyLevel();
			if (difficulty != shownDifficulty)
			{
				bool isFirst = shownDifficulty == null;
				shownDifficulty = difficulty;
				if (!isFirst && onBossDifficultyChanged != null)
				{
					onBossDifficultyChanged(difficulty);
				}
			}
		}
	}
}
