using UnityEngine;

namespace Game
{
	/// <summary>
	/// The button of a live event on the map or on the ride; EventButtonSpawner places it.
	/// </summary>
	public class EventButton : MonoBehaviour
	{
	}
}
