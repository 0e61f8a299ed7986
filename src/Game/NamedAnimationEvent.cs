using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Lets an animation tell the game that it reached a named point, such as the end of the intro.
	/// </summary>
	public class NamedAnimationEvent : MonoBehaviour
	{
		public static event Action<string> onNamedEvent;

		/// <summary>
		/// Called by the animation's events.
		/// </summary>
		public void OnNamedAnimationEvent(string eventName)
		{
			if (onNamedEvent != null)
			{
				onNamedEvent(eventName);
			}
		}
	}
}
