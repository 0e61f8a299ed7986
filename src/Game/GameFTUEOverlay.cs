using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// One step of a first-session guide: an instruction shown over the screen.
	/// </summary>
	[Serializable]
	public class GameFTUEAction
	{
		public string instructionLocId;
	}

	/// <summary>
	/// Shows the guide's steps one after another over the screen. Nothing is drawn here, so each
	/// step is logged and done at once.
	/// </summary>
	public class GameFTUEOverlay : MonoBehaviour
	{
		static GameFTUEOverlay instance;

		public static bool HasInstance()
		{
			return instance != null;
		}

		public static GameFTUEOverlay Instance()
		{
			if (instance == null)
			{
				instance = new GameObject("GameFTUEOverlay").AddComponent<GameFTUEOverlay>();
			}
			return instance;
		}

		public void EnqueueActions(IList<GameFTUEAction> actions)
		{
			foreach (GameFTUEAction action in actions)
			{
				Debug.Log("FTUE: " + Localization.Get(action.instructionLocId));
			}
		}

		public bool IsShowingFullOverlay()
		{
			return false;
		}
	}
}
