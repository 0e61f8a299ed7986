using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Countdown of a boss encounter, on the engine's game time. It runs only between Start and
	/// Pause (or the end), and Reset puts the full duration back.
	/// </summary>
	public class EncounterTimer
	{
		double duration;
		double elapsedBeforeRun;
		float runStartTime;
		bool isRunning;

		public EncounterTimer(double duration)
		{
			this.duration = duration;
			Reset();
		}

		public void Reset()
		{
			elapsedBeforeRun = 0;
			isRunning = false;
		}

		public void Start()
		{
			if (!isRunning)
			{
				runStartTime = Time.time;
				isRunning = true;
			}
		}

		public void Pause()
		{
			if (isRunning)
			{
				elapsedBeforeRun += Time.time - runStartTime;
				isRunning = false;
			}
		}

		public void Resume()
		{
			Start();
		}

		double GetElapsed()
		{
			return elapsedBeforeRun + (isRunning ? Time.time - runStartTime : 0);
		}

		/// <summary>
		/// The time left, never below zero.
		/// </summary>
		public TimeSpan GetTime()
		{
			return TimeSpan.FromSeconds(Math.Max(0, duration - GetElapsed()));
		}

		/// <summary>
		/// The share of the duration left: 1 at the start, 0 at the end.
		/// </summary>
		public double GetPhase()
		{
			return (duration > 0) ? GetTime().TotalSeconds / duration : 0;
		}

		/// <summary>
		/// Whole seconds left, rounded up, so the last second shows as 1 until the end.
		/// </summary>
		public string GetFormattedTime()
		{
			return Math.Ceiling(GetTime().TotalSeconds).ToString();
		}

		public bool HasFinished()
		{
			return GetElapsed() >= duration;
		}
	}
}
