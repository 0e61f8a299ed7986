using UnityEngine;

namespace Game
{
	/// <summary>
	/// The jump through many stages at once that the player triggers when the heroes could blitz
	/// far ahead: the stages go by at the balancing's pace, each one passed, and then the battle
	/// goes on in normal blitz. The jump ends early at the track's last stage and at a location's
	/// end, whose next location is entered from the map.
	/// </summary>
	public class UberBlitz : MonoBehaviour
	{
		public static bool isActivationTriggered { get; private set; }

		public static System.Action<UberBlitz> onStarted;
		public static System.Action<UberBlitz> onFinished;

		int stagesLeft;

		public bool IsRunning { get { return stagesLeft > 0; } }
		float stageTimer;
		System.Action onDone;

		/// <summary>
		/// The stages that an uber blitz from startStage would jump: those that the heroes' damage
		/// could blitz, less the normal blitz stages after it; 0 when fewer than the minimum.
		/// </summary>
		public static int CalculateUberBlitzStages(int startStage)
		{
			BalancingValues balancing = Balancing.Current;
			double dps = LocalPlayer.data.heroes.CalculateTotalDPS();
			int lastStage = balancing.CalculateLastBlitzStage(Stages.Current, startStage, dps);
			int stages = lastStage - startStage + 1 - balancing.normalBlitzStagesAfterUber;
			return (stages >= balancing.minimumBlitzStagesForUber) ? stages : 0;
		}

		public static void TriggerActivation()
		{
			isActivationTriggered = true;
		}

		/// <summary>
		/// Runs the jump of the given stages on this object; onDone follows onFinished.
		/// </summary>
		public void Run(int stages, System.Action onDone)
		{
			this.stagesLeft = stages;
			this.onDone = onDone;
			stageTimer = 1f / Balancing.Current.uberBlitzStagesPerSecond;

			if (onStarted != null)
			{
				onStarted(this);
			}
		}

		void Update()
		{
			if (stagesLeft <= 0)
			{
				return;
			}

			stageTimer -= Time.deltaTime;
			if (stageTimer <= 0f)
			{
				stageTimer += 1f / Balancing.Current.uberBlitzStagesPerSecond;
				StageDefinition stageDefinition = StageDefinition.Current;
				if (StageLoader.onStageWon != null)
				{
					StageLoader.onStageWon(stageDefinition);
				}
				LocalPlayer.data.progress.AdvanceStage();

				stagesLeft--;
				if (stagesLeft <= 0 || StageDefinition.Current.IsLastStageOfTrack() || StageLoader.IsLocationRunPassed())
				{
					stagesLeft = 0;
					isActivationTriggered = false;
					if (onFinished != null)
					{
						onFinished(this);
					}
					onDone();
				}
			}
		}
	}
}
