using UnityEngine;

namespace Game
{
	/// <summary>
	/// Lays out again every part of the screen that has a tablet layout.
	/// </summary>
	public class IpadLayouter
	{
		static IpadLayouter instance;

		public static IpadLayouter Instance()
		{
			if (instance == null)
			{
				instance = new IpadLayouter();
			}
			return instance;
		}

		public void Layout()
		{
			foreach (RideCameraIpadLayout layout in Object.FindObjectsOfType<RideCameraIpadLayout>())
			{
				layout.Layout();
			}
		}
	}
}
