using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The battle's bomb button: a press asks the active bomb spawner for a bomb.
	/// </summary>
	public class BombButton : MonoBehaviour
	{
		public System.Action onPressed;

		public Button button;

		void Awake()
		{
			button.onClick.AddListener(OnButtonPressed);
		}

		void Update()
		{
			button.interactable = BombSpawner.activeInstance != null && BombSpawner.activeInstance.IsInteractable();
		}

		public void OnButtonPressed()
		{
			if (BombSpawner.activeInstance != null)
			{
				BombSpawner.activeInstance.TrySpawnBomb();
			}
			if (onPressed != null)
			{
				onPressed();
			}
		}
	}
}
