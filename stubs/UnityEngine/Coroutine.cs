// Headless stand-in of the game engine: coroutines and the yield instructions that the engine
// understands (null, WaitForSeconds(+Realtime), WaitUntil/WaitWhile, WaitForEndOfFrame, a nested
// IEnumerator, another Coroutine, an AsyncOperation).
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
		internal string methodName;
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
				case WaitForSecondsRealtime w: return Time.realtimeSinceStartup >= w.until;
				case WaitForEndOfFrame _: return false;
				case CustomYieldInstruction c: return !c.keepWaiting;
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
				if (current is WaitForSecondsRealtime r) { r.until = Time.realtimeSinceStartup + r.seconds; }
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
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSecondsRealtime(float time) { seconds = time; until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get { return isDone ? 1f : 0f; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
		public event Action<AsyncOperation> completed;
		internal void Complete()
		{
			isDone = true;
			completed?.Invoke(this);
		}
	}
}
