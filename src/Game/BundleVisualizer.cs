using UnityEngine;

namespace Game
{
	/// <summary>
	/// The prefab that shows a bundle, in its popup or in a shop cell.
	/// </summary>
	public class BundleVisualizer : MonoBehaviour
	{
	}
}
