/*
 * Persisted timed challenge to reach a friend's highest main-track stage before a cooldown timer
 * ends. Start fixes the goal, starts the timer and rates the difficulty. Load subscribes to the
 * global timer-end and stage-part-start events unless the instance is plain data, and Unload
 * removes those handlers, so the two calls must be paired. Completion is checked at each stage
 * part start, failure happens when the timer ends first, and CollectReward grants the prizes of a
 * difficulty-based gacha once.
 */
using System;
using Serializer;
using UnityEngine;

namespace Game
{
	[PersistClass]
	public class BFFEvent
	{
		[PersistField]
		protected string friendCryptedSeriouslyId;
		[PersistField]
		protected CooldownTimer timer;
		[PersistField]
		protected bool isCompleted;
		[PersistField]
		protected bool isCollectable;
		[PersistField]
		protected int friendStageNumber;
		[PersistField]
		protected Difficulty difficulty;

		/// <summary>
		/// This flag is not persisted. After loading, Load restores it through ShouldFail.
		/// </summary>
		private bool isFailed;

		/// <summary>
		/// These events are static, so every listener hears about every instance.
		/// </summary>
		public static Action<BFFEvent> onBFFEventStarted;
		public static Action<BFFEvent> onBFFEventCompleted;
		public static Action<BFFEvent> onBFFEventFailed;
		public static Action<BFFEvent, GachaPrize[]> onBFFEventRewardCollected;

		/// <summary>
		/// This constructor subscribes to nothing; Load must be called before the instance reacts
		/// to timers or stages.
		/// </summary>
		public BFFEvent() {}

		public BFFEvent( string friendCryptedSeriouslyId )
		{
			this.friendCryptedSeriouslyId = friendCryptedSeriouslyId;
			// Passing false means this constructor always hooks up the events.
			Load(false);
		}

		// This is a table field rather than a chain of statements because it gives an easier overview.
		public static Difficulty[,] difficultyDeductionMatrix = new Difficulty[,]
		{
			 //   1                 2                 3                 4                 5            6+
			{ Difficulty.VeryEasy, Difficulty.VeryEasy, Difficulty.Easy,     Difficulty.Easy,     Difficulty.Easy,      Difficulty.Moderate }, // 0.1 - 0.5
			{ Difficulty.Easy,     Difficulty.Easy,     Difficulty.Moderate, Difficulty.Moderate, Difficulty.Moderate,  Difficulty.Tough },    // 0.5 - 1
			{ Difficulty.Easy,     Difficulty.Moderate, Difficulty.Moderate, Difficulty.Tough,    Difficulty.Tough,     Difficulty.Hard },     // 1 - 1.5
			{ Difficulty.Moderate, Difficulty.Tough,    Difficulty.Tough,    Difficulty.Hard,     Difficulty.Hard,      Difficulty.VeryHard }, // 1.5 - 2
			{ Difficulty.Tough,    Difficulty.Tough,    Difficulty.Hard,     Difficulty.VeryHard, Difficulty.VeryHard,  Difficulty.Impossible } // 2+
		};


		public Friend targetFriend => LocalPlayer.friends.GetFriendByCryptedSeriouslyId(friendCryptedSeriouslyId);
		public bool isValid => !string.IsNullOrEmpty(friendCryptedSeriouslyId);
		public CooldownTimer completionTimer => timer;
		public Difficulty EventDifficulty => difficulty;
		
		/// <summary>
		/// Never negative, so progress past the goal reads as 0.
		/// </summary>
		public int DistanceToFinish => Mathf.Max(0, GetGoal() - GetCurrentProgress());
		/// <summary>
		/// Undefined is the default value, and GetGachaIdForDifficulty maps it to the very easy
		/// gacha.
		/// </summary>
		public enum Difficulty
		{
			Undefined = 0,
			VeryEasy = 10,
			Easy = 20,
			Moderate = 30,
			Tough=40,
			Hard=50,
			VeryHard=60,
			Impossible=70
		}
		
		private bool isPlainData;

		public void Load(bool isPlainData)
		{
			this.isPlainData = isPlainData;

			// Plain-data instances skip subscribing and the fail check; Unload makes the same
			// distinction.
			if (this.isPlainData)
			{
				return;
			}

			CooldownTimer.onTimerEnded += OnTimerEnded;

			StagePart.onStart += OnStagePartStart;

			Debug.Log("BFFEvent loaded: " + friendCryptedSeriouslyId);

			// The timer is null until Start runs. A loaded event whose timer has already expired
			// fails right away.
			if ( timer != null && ShouldFail() )
			{
				Fail();
			}
		}

		public void Unload()
		{
			if ( !isPlainData )
			{
				CooldownTimer.onTimerEnded -= OnTimerEnded;

				StagePart.onStart -= OnStagePartStart;
			}
		}

		public void Start()
		{
			// The goal is captured once, so the friend's later progress does not move it.
			friendStageNumber = targetFriend.GetMaxStageMainProgress();
			timer = new CooldownTimer(0, 30, 0, 0);
			timer.Activate();
			// Must run after the goal is set, because the difficulty uses GetGoal.
			SetupDifficulty();
			Debug.Log("Starting BFF Event with friend: " + targetFriend.GetUser().name);

			if (onBFFEventStarted != null)
			{
				onBFFEventStarted(this);
			}
		}

		private void OnTimerEnded(CooldownTimer endedTimer)
		{
			Debug.Log("A timer ended!");
			// Timer-end events are global, so only this event's own timer, matched by reference,
			// can fail it.
			if (timer == endedTimer && !isCompleted)
			{
				Fail();
			}
		}

		private void OnStagePartStart(StagePart stagePart)
		{
			// Completion is only noticed here, when a stage part starts, not at the moment the
			// stage number changes.
			if (timer != null && !isCompleted && IsCompleted())
			{
				Complete();
			}
		}

		public int GetGoal() 
		{
			return friendStageNumber;
		}

		public int GetCurrentProgress()
		{
			return StageDefinition.Current.StageNumber;
		}

		public float GetNormalizedProgress()
		{
			// 50 of 100 gives 0.5, and progress beyond the goal is clamped to 1.
			return Mathf.Clamp01((float)GetCurrentProgress() / (float)GetGoal());
		}

		public string GetProgressString()
		{
			// Boss skipping can take the progress past the goal, e.g. 101/100
			return string.Format("{0}/{1}", Mathf.Min(GetCurrentProgress(), GetGoal()), GetGoal() );
		}

		public bool IsCompleted()
		{
			// Reaching or passing the goal counts as complete even before Complete has set the
			// flag.
			return isCompleted || !(GetCurrentProgress() < GetGoal());
		}

		public bool IsFailed()
		{
			return !isCompleted && isFailed;
		}

		public void CollectReward()
		{
			// Clearing isCollectable at the end makes a second call do nothing.
			if (isCompleted && isCollectable)
			{
				var gachaId = GetGachaIdForDifficulty(difficulty);
				var prizes = Gachas.GetAllPossiblePrizes( gachaId );
				// Prizes are scaled to the goal stage on the main track, not to the player's
				// current stage.
				var stage = new StageDefinition( ProgressionTrack.Main, GetGoal() );

				foreach( var prize in prizes )
					prize.SetStageDefinition( stage );

				Gachas.GivePrizes( prizes, "BFFEvent", true, stage );

				if (onBFFEventRewardCollected != null)
				{
					onBFFEventRewardCollected(this, prizes);
				}

				isCollectable = false;
			}
		}

		/// <summary>
		/// An expired timer means failure. This requires a non-null timer.
		/// </summary>
		public bool ShouldFail() 
		{ 
			return !timer.IsInCooldown();
		}

		private void SetupDifficulty()
		{
			double DPSEstimation = LocalPlayer.data.heroes.CalculateTotalPassiveDPS();			
			double tapDamageEstimation = LocalPlayer.data.attacks.tapSkill.TapDamageWithOnlyPassiveBonuses;
			double bossHealthA = Balancing.Main.CalculateBossEncounterHealth(GetGoal());
			// Boss health divided by 20 × (DPS + 20 × tap damage). Boss health 2000, DPS 50 and
			// tap 2.5 give 2000 / (100 × 20) = 1, which is row 2.
			double ResultingRatio = (bossHealthA / ((DPSEstimation + (tapDamageEstimation * 20)) * 20));
			int difficultyIndex = 0;
			if (ResultingRatio < 0.5)
				difficultyIndex = 0;
			else if (ResultingRatio < 1)
				difficultyIndex = 1;
			else if (ResultingRatio < 1.5)
				difficultyIndex = 2;
			else if (ResultingRatio < 2)
				difficultyIndex = 3;
			else
				difficultyIndex = 4;
			// A player already within 5 stages of the goal, or past it, gets column 0.
			int distanceToBoss = Mathf.Clamp(GetGoal() - GetCurrentProgress() - 5, 0, difficultyDeductionMatrix.GetLength(1) - 1);
			// Rows are the ratio bands above. The column is the stage distance minus 5, kept within
			// the table, so goal 120 at stage 110 gives column 5.
			difficulty = difficultyDeductionMatrix[difficultyIndex, distanceToBoss];
			Debug.Log("Difficulty deduced to be: " + difficulty.ToString());
		}

		private static GachaId GetGachaIdForDifficulty(Difficulty difficulty)
		{
			switch (difficulty)
			{
				case Difficulty.VeryEasy:
				{
					return GachaId.BFFEventRewardGachaVE;
				}
				case Difficulty.Easy:
				{
					return GachaId.BFFEventRewardGachaE;
				}
				case Difficulty.Moderate:
				{
					return GachaId.BFFEventRewardGachaM;
				}
				case Difficulty.Tough:
				{
					return GachaId.BFFEventRewardGachaT;
				}
				case Difficulty.Hard:
				{
					return GachaId.BFFEventRewardGachaH;
				}
				case Difficulty.VeryHard:
				{
					return GachaId.BFFEventRewardGachaVH;
				}
				case Difficulty.Impossible:
				{
					return GachaId.BFFEventRewardGachaI;
				}
				default:
				{
					// Undefined and any unlisted value fall back to the very easy gacha.
					return GachaId.BFFEventRewardGachaVE;
				}
			}
		}

		private void Complete()
		{
			Debug.Log("BFF EVENT COMPLETED!");
			// Both flags are set together, so CollectReward becomes usable at the same time the
			// event counts as complete.
			isCollectable = true;
			isCompleted = true;

			if (onBFFEventCompleted != null)
			{
				onBFFEventCompleted(this);
			}
		}

		private void Fail()
		{
			// The guard raises onBFFEventFailed at most once per loaded instance. IsFailed still
			// reports false if the event was completed.
			if (!isFailed)
			{
				isFailed = true;
				Debug.Log("BFF EVENT FAILED!");
				if (onBFFEventFailed != null)
				{
					onBFFEventFailed(this);
				}
			}
		}

		#region AOT
		/// <summary>
		/// Asks the serializer to generate ahead-of-time hints for the event type and its
		/// Difficulty enum.
		/// </summary>
		private void SetupAOT()
		{
			Serializer.GenerateAOTHintsForType<BFFEvent>();
			Serializer.GenerateAOTHintsForType<Difficulty>();
		}
		#endregion

		#region Cheats
		public void CheatSkipTimer()
		{
		}
		#endregion
	}
}
