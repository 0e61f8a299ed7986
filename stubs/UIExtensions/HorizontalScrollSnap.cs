// Stand-in for the UI extensions plug-in's HorizontalScrollSnap: a scroll area that snaps to
// whole screens. Nothing is dragged here; the current screen is the one last set.
namespace UnityEngine.UI.Extensions
{
	public class HorizontalScrollSnap : MonoBehaviour
	{
		int currentScreen;

		public bool IsDragging { get { return false; } }

		public int CurrentScreen() { return currentScreen; }

		public void SetScreen(int screenIndex, bool isAnimated) { currentScreen = screenIndex; }
	}
}
