using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The button that starts an uber blitz, with its speech bubble and the frenzy meter that
	/// shows the jump ready. When a won stage leaves a jump ready from the next one, the uber
	/// blitz tutorial walks through the first; after it the button shows.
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

		void OnEnable()
		{
			StageLoader.onStageWon += OnStageWon;
		}

		void OnDisable()
		{
			StageLoader.onStageWon -= OnStageWon;
		}

		void OnStageWon(StageDefinition stageDefinition)
		{
			if (!UberBlitz.isActivationTriggered && UberBlitz.CalculateUberBlitzStages(stageDefinition.StageNumber + 1) > 0)
			{
				UberBlitzTutorial tutorial = FindObjectOfType<UberBlitzTutorial>();
				if (tutorial == null || LocalPlayer.data.tutorials.HasBeenShown(UberBlitzTutorial.id) || !tutorial.Show())
				{
					triggerButton.gameObject.SetActiveChecked(true);
				}
			}
		}

		public void OnTriggerButtonPressed()
		{
			triggerButton.gameObject.SetActiveChecked(false);
			UberBlitz.TriggerActivation();
			if (onActivationTriggered != null)
			{
				onActivationTriggered();
			}
		}
	}
}
