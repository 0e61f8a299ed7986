using UnityEngine;

namespace Game
{
	/// <summary>
	/// Shows while an Uber Blitz runs; Instance is the live indicator.
	/// </summary>
	public class UberBlitzIndicator : MonoBehaviour
	{
		public static UberBlitzIndicator Instance { get; private set; }

		public bool isActive { get; private set; }

		void Awake()
		{
			Instance = this;
			UberBlitz.onStarted += OnStarted;
			UberBlitz.onFinished += OnFinished;
		}

		void OnDestroy()
		{
			UberBlitz.onStarted -= OnStarted;
			UberBlitz.onFinished -= OnFinished;
			if (Instance == this)
			{
				Instance = null;
			}
		}

		void OnStarted(UberBlitz uberBlitz)
		{
			isActive = true;
		}

		void OnFinished(UberBlitz uberBlitz)
		{
			isActive = false;
		}
	}
}
