using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The hero menu's cell of one color power, with its upgrade button. In tutorial mode the cell
	/// makes no spark upgrade however much power is put in.
	/// </summary>
	public class ColorPowerCell : MonoBehaviour
	{
		public Button upgradeButton;

		public bool IsInTutorialMode { get; set; }
	}
}
