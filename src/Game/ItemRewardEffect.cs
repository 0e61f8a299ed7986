using UnityEngine;

namespace Game
{
	/// <summary>
	/// The effect of an item given as a reward, shown where the battle scene places it.
	/// </summary>
	public class ItemRewardEffect : MonoBehaviour
	{
	}
}
