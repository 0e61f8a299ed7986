using UnityEngine;

namespace Game
{
	/// <summary>
	/// The asset that lists every hero type, in the order that the game shows them, and the tint
	/// of each power color.
	/// </summary>
	public class HeroSettings : ScriptableObject
	{
		public HeroType[] heroTypes;

		/// <summary>
		/// One for each PowerColor, in its order.
		/// </summary>
		public Color[] powerColors;

		static HeroSettings instance;
		public static readonly string resourceAssetName = "Hero Settings";

		/// <summary>
		/// Loaded from Resources on first use, and again while the load fails.
		/// </summary>
		public static HeroSettings Instance()
		{
			if (instance == null)
			{
				instance = Resources.Load<HeroSettings>(resourceAssetName);
			}
			return instance;
		}

		public Color GetPowerColor(PowerColor powerColor)
		{
			return powerColors[(int)powerColor];
		}
	}
}
