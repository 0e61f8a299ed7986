namespace Game
{
	/// <summary>
	/// The colors of the powers, in the order of the color slots sheet.
	/// </summary>
	public enum PowerColor
	{
		Green,
		Purple,
		Yellow,
		Red,
		Blue,
	}
}
