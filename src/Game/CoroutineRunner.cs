using System.Collections;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Runs coroutines for code that has no object of its own, on a hidden object that is kept
	/// across scenes.
	/// </summary>
	public class CoroutineRunner : MonoBehaviour
	{
		private static CoroutineRunner instance;

		public static new Coroutine StartCoroutine(IEnumerator routine)
		{
			if (instance == null)
			{
				instance = new GameObject("CoroutineRunner").AddComponent<CoroutineRunner>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return ((MonoBehaviour)instance).StartCoroutine(routine);
		}
	}
}
