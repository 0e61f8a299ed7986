/*
 * Forwards a start request to the camera run, and a theme id to the theme selector.
 */
using UnityEngine;

namespace Game
{
	public class VillesMapCameraRunUI : MonoBehaviour
	{
		public VillesMapCameraRun mainClass;
		public ThemeSelector themeSelector;

		public void StartAnimation()
		{
			mainClass.StartAnimation();
		}

		public void SwitchTheme(string themeId)
		{
			themeSelector.ApplyTheme(themeId);
		}
	}
}
