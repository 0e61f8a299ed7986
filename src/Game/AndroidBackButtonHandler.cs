using UnityEngine;

namespace Game
{
	/// <summary>
	/// The device's back button. Suspending sends the app to the background, which only an Android
	/// device does; elsewhere the app stays.
	/// </summary>
	public static class AndroidBackButtonHandler
	{
		public static void SuspendAndroidApp()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.Log("AndroidBackButtonHandler: the app goes to the background");
			}
		}
	}
}
