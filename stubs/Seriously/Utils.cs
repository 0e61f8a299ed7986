// Stand-in for the maker's shared framework: small engine helpers (calls after a delay, messages
// to every object, error logging with crash-report breadcrumbs, which here only log).
using System;
using System.Collections;
using UnityEngine;

public static class Utils
{
	class Runner : MonoBehaviour { }

	static Runner runner;

	static Runner GetRunner()
	{
		if (runner == null)
		{
			runner = new GameObject("Utils").AddComponent<Runner>();
			UnityEngine.Object.DontDestroyOnLoad(runner.gameObject);
		}
		return runner;
	}

	/// <summary>Calls the action after the delay, in a later frame.</summary>
	public static void Invoke(Action action, float delay)
	{
		GetRunner().StartCoroutine(InvokeRoutine(action, delay));
	}

	static IEnumerator InvokeRoutine(Action action, float delay)
	{
		yield return null;
		if (delay > 0f) { yield return new WaitForSeconds(delay); }
		action();
	}

	public static void UnloadUnusedAssetsAfterOneFrame()
	{
		Invoke(Resources.UnloadUnusedAssets, 0f);
	}

	/// <summary>Sends the message to every active object.</summary>
	public static void BroadcastToAll(string message, object argument)
	{
		foreach (Transform transform in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (transform.parent == null) { transform.gameObject.BroadcastMessage(message, argument, SendMessageOptions.DontRequireReceiver); }
		}
	}

	public static void LogErrorAndBreadcrumb(string message)
	{
		Debug.LogError(message);
	}

	public static void RecordCustomException(string context, Exception exception)
	{
		Debug.LogError(context + ": " + exception);
	}
}
