// Headless stand-in of the game engine: Input. The host puts in the touches and the mouse for the
// next frame (Tap, SetTouches); that frame reads them, the one after no longer does.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static readonly List<Touch> touchList = new List<Touch>();
		static readonly List<Touch> nextTouches = new List<Touch>();
		static readonly HashSet<int> buttonsDown = new HashSet<int>();
		static readonly HashSet<int> nextButtonsDown = new HashSet<int>();

		/// <summary>Not an engine member: puts a tap (a touch that begins) at a screen point into the next frame.</summary>
		public static void Tap(Vector2 screenPosition)
		{
			nextTouches.Add(new Touch { fingerId = nextTouches.Count, position = screenPosition, phase = TouchPhase.Began, tapCount = 1 });
			nextButtonsDown.Add(0);
			mousePosition = screenPosition;
		}
		/// <summary>Not an engine member: puts these touches into the next frame.</summary>
		public static void SetTouches(params Touch[] touches) { nextTouches.AddRange(touches); }

		/// <summary>What the host put in since the last frame is the input of this frame.</summary>
		internal static void BeginFrame()
		{
			touchList.Clear();
			touchList.AddRange(nextTouches);
			nextTouches.Clear();
			buttonsDown.Clear();
			foreach (int b in nextButtonsDown) { buttonsDown.Add(b); }
			nextButtonsDown.Clear();
		}

		/// <summary>Forgets all input, as at a fresh start of the engine.</summary>
		internal static void Reset()
		{
			touchList.Clear();
			nextTouches.Clear();
			buttonsDown.Clear();
			nextButtonsDown.Clear();
		}

		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static Vector3 mousePosition { get; private set; }
	}
}
