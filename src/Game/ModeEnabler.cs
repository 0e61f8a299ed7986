namespace Game
{
	public static class ModeEnabler
	{
		/// <summary>
		/// Shows the objects of the containers of the given mode and hides the others'. Hiding comes
		/// first, so an object listed for the given mode and for another stays shown.
		/// </summary>
		public static void RefreshItems<TContainer, TMode>(TContainer[] containers, TMode mode) where TContainer : DefaultModeContainer
		{
			string modeName = mode.ToString();
			for (int pass = 0; pass < 2; ++pass)
			{
				bool show = pass == 1;
				for (int i = 0; i < containers.Length; ++i)
				{
					if ((containers[i].mode == modeName) == show)
					{
						for (int j = 0; j < containers[i].objects.Length; ++j)
						{
							containers[i].objects[j].SetActive(show);
						}
					}
				}
			}
		}
	}
}
