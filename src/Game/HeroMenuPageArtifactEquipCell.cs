using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A free relic slot in the hero menu's relic page; its button starts equip mode.
	/// </summary>
	public class HeroMenuPageArtifactEquipCell : MonoBehaviour
	{
		Action onEquipButtonPressed;

		public void SetOnEquipButtonPressed(Action onEquipButtonPressed)
		{
			this.onEquipButtonPressed = onEquipButtonPressed;
		}

		public void OnEquipButtonPressed()
		{
			if (onEquipButtonPressed != null)
			{
				onEquipButtonPressed();
			}
		}
	}
}
