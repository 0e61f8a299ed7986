/*
 * An empty MonoBehaviour component that adds no input handling of its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Game
{
	public class CustomTouchInputModule : MonoBehaviour
	{
	}
}
