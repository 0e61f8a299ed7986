using UnityEngine;

namespace Game
{
	/// <summary>
	/// A place in a scroll view's content that the view can be scrolled to.
	/// </summary>
	public class ScrollTarget : MonoBehaviour
	{
		/// <summary>
		/// The content's y at which this target is at the top of the view.
		/// </summary>
		public float GetTargetY()
		{
			return -transform.localPosition.y;
		}
	}
}
