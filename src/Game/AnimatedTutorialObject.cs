using UnityEngine;

namespace Game
{
	/// <summary>
	/// A tutorial hint (as a swipe arrow) that a tutorial shows and hides.
	/// </summary>
	public class AnimatedTutorialObject : MonoBehaviour
	{
		public void SetVisible(bool isVisible)
		{
			gameObject.SetActiveChecked(isVisible);
		}
	}
}
