namespace Game
{
	/// <summary>
	/// Blocks the game and its UI while something waits for an answer (a share to a social
	/// network). Blocks nest: each Block is undone by one Unblock of the same level.
	/// </summary>
	public static class UIBlocker
	{
		public enum BlockLevel
		{
			BLOCK_GAME_AND_UI_WITH_OVERLAY,
		}

		private static readonly int[] blockCounts = new int[System.Enum.GetValues(typeof(BlockLevel)).Length];

		public static void Block(BlockLevel level)
		{
			blockCounts[(int)level]++;
		}

		public static void Unblock(BlockLevel level)
		{
			if (blockCounts[(int)level] > 0)
			{
				blockCounts[(int)level]--;
			}
		}

		public static bool IsBlockingUI()
		{
			foreach (int count in blockCounts)
			{
				if (count > 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
