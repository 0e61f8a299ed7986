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
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { None, Escape, Space, Return, Backspace, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9 }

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

		public static bool touchSupported { get { return true; } }
		public static bool multiTouchEnabled { get; set; } = true;
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Vector3 mousePosition { get; private set; }
		public static bool anyKey { get { return touchList.Count > 0; } }
		public static bool anyKeyDown { get { return touchList.Count > 0; } }
		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
		public static bool GetMouseButton(int button) { return buttonsDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetKey(KeyCode key) { return false; }
		public static float GetAxis(string axis) { return 0f; }
	}
}
