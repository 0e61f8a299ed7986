using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A power that a fiend tag switch gives: how long it lasts, its effect, its text and icon.
	/// Top class powers are the ones drawn for the prioritized switch of two.
	/// </summary>
	[Serializable]
	public class FiendshipPowerStats
	{
		public FiendshipPowerId id;
		public bool isTopClass;
		public float duration;
		public float effect;
		public string descriptionLocId;
		public Sprite iconSprite;

		/// <summary>
		/// The description with the effect, twice the effect when the power is doubled.
		/// </summary>
		public string GetDefaultLocalizedDescription(bool isDoubled)
		{
			return Localization.Format(descriptionLocId, isDoubled ? effect * 2 : effect);
		}
	}
}
