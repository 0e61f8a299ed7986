using UnityEngine;

namespace Game
{
	/// <summary>
	/// Destroys its object time seconds after it starts; those who spawn the object read time to
	/// know how long it lasts.
	/// </summary>
	public class TimedDestroyer : MonoBehaviour
	{
		public float time = 1f;

		void Start()
		{
			Destroy(gameObject, time);
		}
	}
}
