using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The button that starts an uber blitz, with its speech bubble and the frenzy meter that
	/// shows the jump ready.
	/// </summary>
	public class UberBlitzTrigger : MonoBehaviour
	{
		public static System.Action onActivationTriggered;

		public ComboFrenzyMeter comboFrenzyMeter;
		public GameObject bubbleRoot;
		public Text bubbleText;
		public Button triggerButton;

		void Awake()
		{
			triggerButton.onClick.AddListener(OnTriggerButtonPressed);
		}

		public void OnTriggerButtonPressed()
		{
			UberBlitz.TriggerActivation();
			if (onActivationTriggered != null)
			{
				onActivationTriggered();
			}
		}
	}
}
