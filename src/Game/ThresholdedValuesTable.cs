using UnityEngine;

namespace Game
{
	/// <summary>
	/// The thresholded values table of the index. No sheet fills it and nothing reads it.
	/// </summary>
	public class ThresholdedValuesTable : ScriptableObject
	{
	}
}
