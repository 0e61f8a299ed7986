using UnityEngine;

namespace Game
{
	/// <summary>
	/// Plays the sounds that an animation asks for by index. The headless build plays no sound.
	/// </summary>
	public class AnimationSfxTrigger : MonoBehaviour
	{
		public AudioClipWithProperties[] sfxClips = new AudioClipWithProperties[0];

		public void AnimationSfx(int index)
		{
		}
	}
}
