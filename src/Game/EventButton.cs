using UnityEngine;

namespace Game
{
	/// <summary>
	/// The button of a live event on the map or on the ride; EventButtonSpawner places it. Its press
	/// enters the current event.
	/// </summary>
	public class EventButton : MonoBehaviour
	{
		public void OnEventButtonPressed()
		{
			LocalPlayer.data.events.CurrentEvent.IsStarted = true;
			SceneDirector.Instance().LoadEventMapSceneWithCloudTransition();
		}
	}
}
