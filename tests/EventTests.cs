/*
 * Tests of live events read from a schedule file that each test writes into its own data folder
 * before the game starts. Schedule writes the lines, Line builds one entry as a name and start and
 * end times in minutes from now, and StartInEventMap starts the game and presses the event button.
 * The tests then follow the switch between the event's and the main journey's stages and funds,
 * the choice of current and promoted event, milestone collection, the rewind and the event's end.
 * The end test sleeps on the real clock, so it takes a few seconds.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Live events from the event server's schedule file: the button, the event map and ride, the
	/// milestones, the rewind and the end.
	/// </summary>
	public class EventTests : EngineTest
	{
		const float frame = 1f / 30f;

		void Schedule(params string[] lines)
		{
			// The file is named events.txt and holds one event per line. StartGame or StartAgain
			// must follow for it to be read.
			File.WriteAllLines(Path.Combine(Host.DataFolder, "events.txt"), lines);
		}

		static string Line(string name, double startMinutes, double endMinutes)
		{
			DateTime now = DateTime.UtcNow;
			// Both times are UTC in ISO form, so Line("SlugsInSpace", -1, 5) names an event that
			// began a minute ago and ends in five.
			return name + " " + now.AddMinutes(startMinutes).ToString("yyyy-MM-ddTHH:mm:ssZ") + " " + now.AddMinutes(endMinutes).ToString("yyyy-MM-ddTHH:mm:ssZ");
		}

		static void Press(string target, string method)
		{
			Program.Press(target, method, null);
			// Each press is followed by a second of frames, enough for the screen it opens to
			// appear.
			Host.Run(1f, frame);
		}

		static SaveData StartInEventMap()
		{
			SaveData data = StartGame();
			Host.Run(1f, frame);
			Press("EventButton", "OnEventButtonPressed");
			return data;
		}

		[Fact]
		public void TheEventButtonEntersTheEventWhoseRideHasItsOwnStages()
		{
			Schedule(Line("SlugsInSpace", -1, 5));
			SaveData data = StartInEventMap();
			Assert.Equal(GameModeId.Event, data.modes.ActiveModeId);
			Assert.Equal("SlugsInSpace", data.modes.eventMode.contextName);
			Assert.Equal(EventMap.Mode.HasNotStarted, UnityEngine.Object.FindObjectOfType<EventMap>().mode);

			Press("EventMap", "GoToEventRide");
			for (int i = 0; i < 200 && data.progress.stageNumber == 1; i++)
			{
				Input.Tap(new Vector2(540, 900));
				Host.Run(0.1f, frame);
			}
			Host.Run(3f, frame);
			// The ride's own progress reached stage 2 while the main journey stayed at 1. The
			// coins earned are the event's, and the main funds stay at zero.
			Assert.Equal(2, data.modes.eventMode.eventProgress.stageNumber);
			Assert.Equal(1, data.modes.main.progress.stageNumber);
			Assert.True(data.funds.coins.Get() > 0);
			Assert.True(data.modes.main.funds.coins.Get() == 0);
		}

		[Fact]
		public void LeavingTheEventRideStartsTheMainJourneysStageAfresh()
		{
			Schedule(Line("SlugsInSpace", -1, 5));
			SaveData data = StartInEventMap();
			Press("EventMap", "GoToEventRide");
			StagePart started = null;
			Action<StagePart> onStart = part => started = part;
			// The handler is removed right after the switch, because the event is static and would
			// outlive the test.
			StagePart.onStart += onStart;
			Press("BackToMainRideButton", "OnButtonPressed");
			Host.Run(1f, frame);
			StagePart.onStart -= onStart;
			Assert.True(data.modes.IsInMainMode);
			Assert.Equal(ProgressionTrack.Main, started.stageDefinition.progressionTrack);
			Assert.Equal(1, data.modes.main.progress.stageNumber);
		}

		[Fact]
		public void LootDroppedInTheEventRidePaysTheEventAfterTheSwitchToTheMainJourney()
		{
			Schedule(Line("SlugsInSpace", -1, 5));
			SaveData data = StartInEventMap();
			Press("EventMap", "GoToEventRide");
			double eventCoins = data.funds.coins.Get();
			double mainCoins = data.modes.main.funds.coins.Get();
			// Loot dropped before the switch pays the event's funds, and loot dropped after pays
			// the main journey's, even though both are collected only after the switch.
			Loot.Drop(new Loot { miteCount = 10 });
			data.modes.ActivateMode(GameModeId.Main);
			Loot.Drop(new Loot { miteCount = 5 });
			Host.Run(3f, frame);
			Assert.Equal(eventCoins + 10, data.modes.eventMode.GetFunds().coins.Get());
			Assert.Equal(mainCoins + 5, data.modes.main.funds.coins.Get());
		}

		[Fact]
		public void TheScheduleTakesTheLastStartedEventAndLeavesOutWhatDoesNotRead()
		{
			// The lines are an event already over, a line with no times, an unknown name, a
			// current event and a future one. Only the current one is chosen, and it is also
			// promoted.
			Schedule(Line("SlugsInSpace", -60, -30), "TheHillsHaveIce tomorrow", Line("Unknown", -1, 5),
				Line("TheHillsHaveIce", -10, 5), Line("SlugsInSpace", 10, 20));
			Events events = StartGame().events;
			Assert.Equal("TheHillsHaveIce", events.CurrentEvent.EventTypeName);
			Assert.Same(events.CurrentEvent, events.EventToPromo);

			// With only future events, TheHillsHaveIce is still the current event but none is
			// promoted.
			Schedule(Line("SlugsInSpace", 10, 20), Line("TheHillsHaveIce", 5, 20));
			events = StartAgain().events;
			Assert.Equal("TheHillsHaveIce", events.CurrentEvent.EventTypeName);
			Assert.Null(events.EventToPromo);

			// A line with a single time yields no event, and the map shows no event button.
			Schedule("SlugsInSpace 2026-01-01T00:00:00Z");
			events = StartAgain().events;
			Host.Run(1f, frame);
			Assert.Null(events.CurrentEvent);
			Assert.Null(UnityEngine.Object.FindObjectOfType<EventButton>());
		}

		[Fact]
		public void APassedMilestoneIsCollectedAndTheRewindStartsTheEventOver()
		{
			Schedule(Line("SlugsInSpace", -1, 5));
			SaveData data = StartInEventMap();
			EventProgress progress = data.modes.eventMode.eventProgress;
			// The event advances past stage 50 directly, without playing the stages.
			while (progress.stageNumber <= 50) { progress.AdvanceStage(); }
			Press("EventMap", "GoToMainMap");
			Press("EventButton", "OnEventButtonPressed");
			Assert.Equal(EventMap.Mode.HasCollectableMilestones, UnityEngine.Object.FindObjectOfType<EventMap>().mode);

			Press("MapMilestoneNode", "OnCollectButtonPressed");
			Press("GachaPrizeRewardPopup", "OnOkButtonPressed");
			Assert.True(progress.HasMilestoneRewardBeenCollected(Stages.Current.GetMilestoneStages()[0]));
			Assert.Equal(EventMap.Mode.NormalProgress, UnityEngine.Object.FindObjectOfType<EventMap>().mode);

			Press("EventMapTheme", "OnRewindButtonPressed");
			Press("EventResetPopup", "OnOkButtonPressed");
			Assert.Equal(1, progress.stageNumber);
			// The rewind sends the stage back to 1 but keeps the highest stage reached.
			Assert.Equal(51, progress.maxStageNumber);
			Assert.Equal(EventMap.Mode.HasJustReset, UnityEngine.Object.FindObjectOfType<EventMap>().mode);
		}

		[Fact]
		public void AtItsEndTheEventMapSaysSoAndThePlayerGoesBackToTheMainGame()
		{
			// An end six seconds away lets the test reach the event map before it ends.
			Schedule(Line("SlugsInSpace", -1, 0.1));
			SaveData data = StartInEventMap();
			int changes = 0;
			Action onChanged = () => changes++;
			Events.onCurrentEventActiveStatusChanged += onChanged;
			// Sleeps until 100 milliseconds past the end. The single frame after must raise the
			// status change exactly once.
			Thread.Sleep(data.events.CurrentEvent.endTimeUtc - DateTime.UtcNow + TimeSpan.FromMilliseconds(100));
			Host.Frame(frame);
			Events.onCurrentEventActiveStatusChanged -= onChanged;
			Assert.Equal(1, changes);
			Assert.Equal(EventMap.Mode.HasEnded, UnityEngine.Object.FindObjectOfType<EventMap>().mode);

			Press("EventMap", "GoToMainMap");
			Assert.True(data.modes.IsInMainMode);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<MapScene>());

			// A restart reads the same schedule and finds the event already ended.
			data = StartAgain();
			Assert.True(data.events.CurrentEvent.HasEnded());
			Host.Run(1f, frame);
			Press("EventButton", "OnEventButtonPressed");
			Assert.Equal(EventMap.Mode.HasEnded, UnityEngine.Object.FindObjectOfType<EventMap>().mode);
		}
	}
}
