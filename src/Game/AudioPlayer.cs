namespace Game
{
	/// <summary>
	/// Plays the game's sounds. The sound assets hold nothing to play in the headless build, so
	/// nothing is heard.
	/// </summary>
	public static class AudioPlayer
	{
		public static void PlayAudio(AudioClipWithProperties clip)
		{
		}

		public static void PlayAudioWithProperties(AudioClipWithProperties clip)
		{
		}
	}
}
