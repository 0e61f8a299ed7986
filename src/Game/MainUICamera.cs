/*
 * Exposes the most recently awoken instance as a static, and clears it when any instance is
 * destroyed.
 */
using UnityEngine;

namespace Game
{
public class MainUICamera : MonoBehaviour
{
	public static MainUICamera Instance
	{
		get;
		private set;
	}

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}
}
}
