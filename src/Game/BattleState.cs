/*
 * Tracks whether battle damage is paused, using a set of string ids so that several callers can
 * pause independently. Play resumes only when the last id is removed, and onPauseStateChanged
 * fires only on real transitions. The empty string is the id used by the parameterless Pause,
 * HasPause and Resume.
 */
namespace Game
{
	using System;
	using System.Collections.Generic;

	public class BattleState
	{
		private bool isPaused;
		private HashSet<string> pauseRequirements;

		public static Action<bool> onPauseStateChanged;

		public BattleState()
		{
			Reset();
		}

		public bool CanDoDamage
		{
			get { return !isPaused; }
		}

		public bool IsPaused
		{
			get { return isPaused; }
		}

		public bool HasTimedAttacks
		{
			get { return !isPaused && !hasOnlyTapAttacks; }
		}

		/// <summary>
		/// When true, HasTimedAttacks is false and Attacks drops non-tap attacks.
		/// </summary>
		public bool hasOnlyTapAttacks;

		public void Reset()
		{
			ResetPauseState();

			hasOnlyTapAttacks = false;
		}
		
		private void ResetPauseState() {
			isPaused = false;
			pauseRequirements = new System.Collections.Generic.HashSet<string>();
		}

		public void Pause()
		{
			Pause(string.Empty);
		}

		/// <summary>
		/// Adding an id that is already held changes nothing; the event fires only on the first
		/// pause.
		/// </summary>
		public void Pause(string id)
		{
			if (!pauseRequirements.Contains(id))
			{
				pauseRequirements.Add(id);
			}

			if (!isPaused)
			{
				isPaused = true;

				if (onPauseStateChanged != null)
				{
					onPauseStateChanged(isPaused);
				}
			}
		}
		
		public bool HasPause()
		{
			return HasPause(string.Empty);
		}

		public bool HasPause(string id)
		{
			return isPaused && pauseRequirements.Contains(id);
		}

		public void Resume()
		{
			Resume(string.Empty);
		}

		public void Resume(string id)
		{
			if (pauseRequirements.Contains(id))
			{
				pauseRequirements.Remove(id);
			}

			// Other ids still held keep the battle paused.
			if (isPaused && pauseRequirements.Count == 0)
			{
				isPaused = false;

				if (onPauseStateChanged != null)
				{
					onPauseStateChanged(isPaused);
				}
			}
		}

		/// <summary>
		/// Play it safe and force resume.
		/// </summary>
		public void ForceResume() {
			// Clearing first lets Resume(string.Empty) see an empty set and unpause.
			pauseRequirements.Clear();
			Resume();
		}

		/// <summary>
		/// Only make an unpause request if there is a pause request with the given id.
		/// </summary>
		public void EnsureResume(string id) {
			if (!String.IsNullOrEmpty(id)) {
				if (pauseRequirements.Contains(id)) {
					Resume(id);
				}
			} else {
				var error = "BattleState.EnsureResume(id) is available only for special IDs!";
				UnityEngine.Debug.LogError(error);
			}
		}
	}
}
