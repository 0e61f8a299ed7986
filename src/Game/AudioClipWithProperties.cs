using UnityEngine;

namespace Game
{
	/// <summary>
	/// A sound asset of the game, which the sheets and the scenes name. The headless build plays no
	/// sound, so it holds nothing more than its name.
	/// </summary>
	public class AudioClipWithProperties : ScriptableObject
	{
	}
}
