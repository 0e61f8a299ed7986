// Headless stand-in of the game engine: coroutines and the yield instructions that the engine
// understands (null, WaitForSeconds, WaitForEndOfFrame, a nested IEnumerator, another Coroutine,
// an AsyncOperation).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly IEnumerator root;
		internal bool finished;
		object waitingOn;
		int yieldFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			root = routine;
			stack.Push(routine);
		}

		internal void Stop() { finished = true; stack.Clear(); }

		internal bool WaitsForEndOfFrame() { return !finished && waitingOn is WaitForEndOfFrame; }

		internal bool ReadyToResume()
		{
			if (finished) { return false; }
			switch (waitingOn)
			{
				case null: return Time.frameCount > yieldFrame;
				case WaitForSeconds w: return Time.time >= w.until;
				case WaitForEndOfFrame _: return false;
				case Coroutine c: return c.finished;
				case AsyncOperation a: return a.isDone;
				default: return Time.frameCount > yieldFrame;
			}
		}

		internal void Step()
		{
			while (!finished)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (finished) { return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) { finished = true; return; }
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested) { stack.Push(nested); continue; }
				if (current is WaitForSeconds w) { w.until = Time.time + w.seconds; }
				waitingOn = current;
				yieldFrame = Time.frameCount;
				if (current is Coroutine c && c.finished) { continue; }
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// A handler added after Complete is never called here, unlike Unity, which calls it at
		/// once when the operation is already done.
		/// </summary>
		public event Action<AsyncOperation> completed;
		internal void Complete()
		{
			isDone = true;
			completed?.Invoke(this);
		}
	}
}
