namespace Game
{
	/// <summary>
	/// How strong the player's tap is against the current stage's encounter health, weakest first.
	/// </summary>
	public enum SlapStrength
	{
		VeryWeak,
		Weak,
		Okay,
		Good,
		Slaptastic,
	}
}
