using System;

namespace Game
{
	/// <summary>
	/// Switches the language of the game's texts and tells the listeners.
	/// </summary>
	public static class Languages
	{
		public static Action onLanguageChanged;

		public static void Set(string languageCode)
		{
			Localization.language = languageCode;
			if (onLanguageChanged != null)
			{
				onLanguageChanged();
			}
		}
	}
}
