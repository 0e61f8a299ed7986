using UnityEngine;

namespace Game
{
	/// <summary>
	/// A background layer that moves with a scroll source, by a factor of its movement.
	/// </summary>
	public class ParallaxScrolledTransform : MonoBehaviour
	{
		public Transform scrollSourceTransform;
		public Vector2 parallaxFactor = new Vector2(0.5f, 0.5f);

		Vector3 startLocalPosition;
		bool hasStart;

		void LateUpdate()
		{
			Refresh();
		}

		public void Refresh()
		{
			if (!hasStart)
			{
				startLocalPosition = transform.localPosition;
				hasStart = true;
			}
			if (scrollSourceTransform != null)
			{
				Vector3 source = scrollSourceTransform.localPosition;
				transform.localPosition = startLocalPosition + new Vector3(source.x * parallaxFactor.x, source.y * parallaxFactor.y, 0f);
			}
		}
	}
}
