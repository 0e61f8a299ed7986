using UnityEngine;

namespace Game
{
	/// <summary>
	/// Stickers unlocked by the stage reached. No sticker groups are defined in this build, so a
	/// check unlocks none.
	/// </summary>
	public static class StickerUnlockHelper
	{
		public static System.Action<Texture[]> onStickerGroupUnlocked;

		public static void CheckStageUnlockStickers()
		{
		}
	}
}
