/*
 * Drives quests, achievements and gacha data through the running game. Each test starts the game
 * or a battle and passes stages straight through the progress object. It presses scene buttons by
 * target and method name, and runs frames so their effects land before the asserts. Save state
 * crosses a restart by pausing or quitting the host and then calling StartAgain, so what is
 * asserted afterwards is what the pause or quit wrote. Achievement progress is read from
 * SocialServices.achievements by name: the count reached, as a percent of the tier's goal.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Quests, achievements and the gachas that pay them, from the start: the battle runs, the
	/// stages are passed as the battle passes them, and the scene's buttons are pressed as the
	/// example presses them.
	/// </summary>
	public class QuestsTests : EngineTest
	{
		/// <summary>
		/// Frame delta handed to the host: one thirtieth of a second per frame.
		/// </summary>
		const float frame = 1f / 30f;

		/// <summary>
		/// Moves the save's stage forward without fighting, once per count; a count of zero changes
		/// nothing.
		/// </summary>
		static void PassStages(SaveData data, int count)
		{
			for (int i = 0; i < count; i++)
			{
				data.progress.AdvanceStage();
			}
		}

		/// <summary>
		/// Sends the press and then runs one frame, so popups opened or closed by the press are in
		/// place when the caller asserts. The quests popup takes the quest's slot index as its
		/// argument, as a string.
		/// </summary>
		static void Press(string target, string method, string argument = null)
		{
			Program.Press(target, method, argument);
			Host.Frame(frame);
		}

		[Fact]
		public void BeatingStageTenCompletesTheFirstQuestWhichPaysItsGemsOnce()
		{
			SaveData data = StartBattle();
			Quest first = data.quests.activeQuests[0];
			Assert.Equal(QuestId.BeatStage10, first.questId);
			// From stage 1, nine passes reach stage 10, which is not yet beaten, so the first
			// quest is still one stage short.
			PassStages(data, 9);
			Press("QuestPanel", "OnQuestPanelPressed");
			// Baseline taken after the popup is open, so later differences count only the
			// collects.
			double gems = data.funds.gems.Get();

			// Collecting a quest that is not yet done pays nothing.
			Press("QuestsPopup", "OnCollectButtonPressed", "0");
			Assert.Equal(gems, data.funds.gems.Get());

			PassStages(data, 1);
			Assert.True(first.IsCollectable);
			// One completed quest fills the one-quest tier to 100 and the ten-quest tier to 10,
			// that is 1 of 10.
			Assert.Equal(1, data.counters.Get(CounterType.QuestsCompleted));
			Assert.Equal(100, SocialServices.achievements["QuestsCompleted1"]);
			Assert.Equal(10, SocialServices.achievements["QuestsCompleted10"]);

			// The first collect pays 20 gems; pressing the same slot again adds nothing more.
			Press("QuestsPopup", "OnCollectButtonPressed", "0");
			Assert.Equal(gems + 20, data.funds.gems.Get());
			Press("QuestsPopup", "OnCollectButtonPressed", "0");
			Assert.Equal(gems + 20, data.funds.gems.Get());
			// The collected quest's place goes to another quest at once.
			Assert.False(data.quests.IsQuestActive(QuestId.BeatStage10));
			Assert.False(data.quests.activeQuests[0].IsCompleted);
		}

		[Fact]
		public void QuestsAndAchievementsSurviveASecondStart()
		{
			SaveData data = StartGame();
			// Ten passes from stage 1 reach stage 11, which completes BeatStage10 before the save
			// is written.
			PassStages(data, 10);
			// The pause writes the save, and StartAgain builds the game from it.
			Host.Pause(true);
			data = StartAgain();

			Quest first = data.quests.activeQuests[0];
			Assert.Equal(QuestId.BeatStage10, first.questId);
			Assert.True(first.IsCollectable);
			// The quest restored from the save can be collected, and the collect is expected to
			// return a non-null result.
			Assert.NotNull(first.Collect());
			Assert.Equal(100, SocialServices.achievements["QuestsCompleted1"]);

			Host.Pause(true);
			data = StartAgain();
			// Once collected, the first quest of the chain is never offered again.
			Assert.Equal(0, data.quests.latestCompletedChainQuest);
			Assert.False(data.quests.IsQuestActive(QuestId.BeatStage10));
			// After the second restart the player is offered three quests.
			Assert.Equal(3, data.quests.activeQuests.Count);
		}

		[Fact]
		public void PastStageTenTheQuestTutorialLeadsThroughTheQuestsAndTheBeginnerBonus()
		{
			// The first start only passes stage 10 and writes the save, so the second start begins
			// past stage 10 with the quest tutorial not yet shown.
			PassStages(StartGame(), 10);
			Host.Pause(true);
			SaveData data = StartAgain();
			// Eight seconds of frames let the tutorial begin; while it runs, the beginner bonus
			// popup is held back.
			Host.Run(8f, frame);
			Assert.True(Tutorial.HasCertainlyRunningTutorial);
			Assert.False(PopupBase.IsVisible<BeginnerBonusPopup>());

			Press("QuestPanel", "OnQuestPanelPressed");
			Assert.True(PopupBase.IsVisible<QuestsPopup>());
			Press("QuestsPopup", "OnCollectButtonPressed", "0");
			Press("QuestsPopup", "OnCloseButtonPressed");
			// The quests popup finishes closing only on this animation event, which the test sends
			// itself; a second of frames then brings up the beginner bonus.
			Host.SendAnimationEvent("OnAnimHideFinished", null);
			Host.Run(1f, frame);
			Assert.True(PopupBase.IsVisible<BeginnerBonusPopup>());
			// The quests tutorial is still not marked as shown while the bonus popup is open.
			Assert.False(data.tutorials.HasBeenShown(TutorialId.Quests));

			Press("BeginnerBonusPopup", "OnOkButtonPressed");
			Host.Run(0.5f, frame);
			// 20 gems from the quest plus 25 from the bonus, from a start of zero.
			Assert.Equal(20 + 25, data.funds.gems.Get());
			Assert.True(data.tutorials.HasBeenShown(TutorialId.Quests));
			Assert.True(data.features.IsFeatureUnlocked(FeatureId.QuestView));
		}

		[Fact]
		public void ACounterAchievementUnlocksEachTierReachedAndReportsTheOthers()
		{
			SaveData data = StartGame();
			// Ten bosses: the tiers for 10, 100 and 500 stand at 100, 10 and 2 percent (10 of 10,
			// 10 of 100, 10 of 500).
			for (int i = 0; i < 10; i++)
			{
				data.counters.Increment(CounterType.DefeatedBosses);
			}
			Assert.Equal(100, SocialServices.achievements["BossesDefeated10"]);
			Assert.Equal(10, SocialServices.achievements["BossesDefeated100"]);
			Assert.Equal(2, SocialServices.achievements["BossesDefeated500"]);
		}

		[Fact]
		public void AFriendFiveToTenStagesAheadStartsABFFEventWhoseCompletionUnlocksItsAchievement()
		{
			// The friends file is written before the start. Only lines whose stage is a number
			// become friends, as the list assert below shows.
			System.IO.File.WriteAllLines(System.IO.Path.Combine(Host.DataFolder, "friends.txt"), new[] { "Anna 70", "Ben sixty", "Carl 58" });
			SaveData data = StartGame();
			// Fifty passes from stage 1 reach stage 51. The map is unlocked and the intro marked
			// as shown, so the battle button can be pressed, and the quit writes all of this out.
			PassStages(data, 50);
			data.features.UnlockFeature(FeatureId.MapView);
			data.tutorials.SetShown(TutorialId.Intro);
			Host.Quit();
			data = StartAgain();
			Host.Run(1f, frame);
			Program.Press("MapUI", "OnBattleButtonPressed", null);
			Host.Run(2f, frame);
			Assert.Equal(new[] { "Anna", "Carl" }, LocalPlayer.friends.friendsList.ConvertAll(friend => friend.user.name));

			// The battle passes stage 51; at the start of stage 52 Carl, not Anna, is 5 to 10 stages ahead.
			while (data.progress.stageNumber == 51)
			{
				StageLoader.Instance().GetCurrentEncounter()?.Kill();
				Host.Run(0.5f, frame);
			}
			// At stage 52, Carl at 58 is 6 ahead and inside the 5 to 10 window; Anna at 70 is 18
			// ahead.
			Assert.Equal("Carl", data.bffEvents.bffEvent.targetFriend.user.name);
			Assert.Equal(58, data.bffEvents.bffEvent.GetGoal());
			// The event has exactly one onStart handler, so starting it did not subscribe twice.
			Assert.Single(StagePart.onStart.GetInvocationList(), handler => handler.Target is BFFEvents);

			// Past the friend's stage, the next part that starts completes the event.
			PassStages(data, 6);
			while (data.progress.stageNumber == 58)
			{
				StageLoader.Instance().GetCurrentEncounter()?.Kill();
				Host.Run(0.5f, frame);
			}
			Assert.Equal(100, SocialServices.achievements["BeatFiendshipChallenge"]);
		}

		[Fact]
		public void EveryGachaAndPrizeThatTheCodeAndTheSheetsNameHasItsRows()
		{
			// Starting the game loads the sheet index that the loops below read.
			StartGame();
			SheetDataIndex index = SheetDataIndex.Instance();
			foreach (GachaPrizeId id in Enum.GetValues(typeof(GachaPrizeId)))
			{
				// Each prize id has a stats row, and the row carries that same id.
				Assert.Equal(id, index.gachaPrizeStatsTable.GetStats(id).id);
			}
			foreach (GachaId id in Enum.GetValues(typeof(GachaId)))
			{
				Assert.NotEmpty(Gachas.GetAllPrizes(id));
			}
			foreach (BundleStats bundle in index.bundleStatsTable.stats)
			{
				// Each bundle's gacha tier must be one of the prize tiers listed for its gacha.
				Assert.Contains(index.gachaStatsTable.GetStats(bundle.gachaId).prizes, entry => entry.tier == bundle.gachaTier);
			}
			foreach (StageStats stage in index.stageStatsTable.stats)
			{
				if (stage.isMilestone)
				{
					// Milestone stages need at least one possible prize for their gacha and tier.
					Assert.NotEmpty(Gachas.GetAllPossiblePrizes(stage.milestoneGacha, stage.milestoneGachaTier));
				}
				if (stage.rescueType == StageStats.RescueType.Gacha)
				{
					// Stages that rescue with a gacha must name a gacha that has a stats row.
					Assert.NotNull(index.gachaStatsTable.GetStats(stage.rescueId));
				}
			}
		}
	}
}
