/*
 * These tests play the world map through the engine host. SaveAtStage builds a first start at a
 * stage with the map view unlocked and quits, and StartAgain then reloads it so that the map
 * opens. The tests press nodes and buttons, drag and tap, and check where locations stand, what is
 * unlocked, the run state, friends read from data files, and offline treasure. A handler on the
 * static location-run event is removed in a finally block.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The world map as a start reaches it: a save at the first stage of the second location with
	/// the map view unlocked opens the map; its battle button starts the location's run. The
	/// offline treasure of a start after closing.
	/// </summary>
	public class MapTests : EngineTest
	{
		/// <summary>
		/// The fixed step for every Host.Run and Host.Frame in these tests.
		/// </summary>
		const float frame = 1f / 30f;

		/// <summary>A first start that plays on to the stage, past the intro tutorial, and unlocks the
		/// map view, then closes.</summary>
		static void SaveAtStage(int stageNumber)
		{
			SaveData data = StartGame();
			while (data.progress.stageNumber < stageNumber)
			{
				data.progress.AdvanceStage();
			}
			// The map view is unlocked explicitly, because advancing stages in a loop does not go
			// through the battle that unlocks it.
			data.features.UnlockFeature(FeatureId.MapView);
			// The intro tutorial was played on the way.
			data.tutorials.SetShown(TutorialId.Intro);
			// Quitting ends the session so that the next StartAgain loads this save.
			Host.Quit();
		}

		static Vector3 LocationPosition(MapLocationId id)
		{
			// Looks up the map location by its id and returns its world position.
			return Array.Find(UnityEngine.Object.FindObjectOfType<MapLocationManager>().mapLocations, l => l.mapLocationId == id).transform.position;
		}

		[Fact]
		public void TheMapShowsTheJourneyAndAPressedLocationUnlessItIsLocked()
		{
			SaveAtStage(26);
			StartAgain();
			Host.Run(3f, frame);

			MapLocationManager manager = UnityEngine.Object.FindObjectOfType<MapLocationManager>();
			Assert.NotNull(manager);
			// At stage 26 only the first two of the five locations are unlocked.
			Assert.Equal(new[] { true, true, false, false, false }, Array.ConvertAll(manager.mapLocations, l => l.isUnlocked));
			Assert.True(manager.mapLocations[2].isHighlighted);
			Assert.Equal(30, manager.mapKingLocator.locations[manager.mapKingLocator.locationIndex].stageNumber);
			// The current location stands at the focus.
			Assert.Equal(Vector3.zero, LocationPosition(MapLocationId.Location2));

			// Node 3 is locked, so pressing it leaves Location2 at the focus.
			Program.Press("MapLocationNode#3", "OnNodeButtonPressed", null);
			Host.Run(2f, frame);
			Assert.Equal(Vector3.zero, LocationPosition(MapLocationId.Location2));

			// Node 1 is unlocked, so pressing it brings Location1 to the focus.
			Program.Press("MapLocationNode#1", "OnNodeButtonPressed", null);
			Host.Run(2f, frame);
			Assert.Equal(Vector3.zero, LocationPosition(MapLocationId.Location1));
		}

		[Fact]
		public void LeavingTheMapStartsTheLocationRunAndTheNextStartContinuesInTheBattle()
		{
			SaveAtStage(26);
			SaveData data = StartAgain();
			Host.Run(1f, frame);
			int runsStarted = 0;
			Action onRunStarted = () => runsStarted++;
			// The handler is removed in the finally block so that a failing press does not leave
			// it on the static event.
			Progress.onLocationRunStarted += onRunStarted;
			try
			{
				Program.Press("MapUI", "OnBattleButtonPressed", null);
				Host.Run(2f, frame);
			}
			finally { Progress.onLocationRunStarted -= onRunStarted; }

			Assert.Equal(1, runsStarted);
			Assert.True(data.progress.hasLocationRunning);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<BattleScene>());
			Assert.Null(UnityEngine.Object.FindObjectOfType<MapScene>());

			Host.Quit();
			// While a location run is under way, a restart continues in the battle at stage 26
			// instead of opening the map.
			data = StartAgain();
			Host.Run(2f, frame);
			Assert.Equal(26, data.progress.stageNumber);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<BattleScene>());
			Assert.Null(UnityEngine.Object.FindObjectOfType<MapScene>());
		}

		[Fact]
		public void PassingTheLastStageOfALocationGoesBackToTheMap()
		{
			// The first location's end: the map view is not unlocked yet.
			SaveData data = StartGame();
			data.tutorials.SetShown(TutorialId.Intro);
			while (data.progress.stageNumber < 25)
			{
				data.progress.AdvanceStage();
			}
			Host.Quit();
			data = StartAgain();
			Host.Run(1f, frame);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<BattleScene>());

			// Kills the current encounter, if there is one, each frame for up to 300 frames, until
			// the stage moves past 25.
			for (int i = 0; i < 300 && data.progress.stageNumber == 25; i++)
			{
				Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
				if (encounter != null) { encounter.Kill(); }
				Host.Frame(frame);
			}
			Host.Run(2f, frame);
			Assert.Equal(26, data.progress.stageNumber);
			Assert.True(data.features.IsFeatureUnlocked(FeatureId.MapView));
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<MapScene>());
		}

		[Fact]
		public void ADragScrollsTheMapAndATapSelectsAnUnlockedLocationButNotALockedOne()
		{
			SaveAtStage(26);
			StartAgain();
			Host.Run(3f, frame);
			// A 100-pixel drag to the left moves Location2 from 0 to -100 in world units.
			Program.Drag(new Vector2(540, 960), new Vector2(440, 960));
			Assert.Equal(new Vector3(-100, 0, 0), LocationPosition(MapLocationId.Location2));

			// The map's camera shows the world's origin at the middle of the screen.
			Input.Tap(new Vector2(540 - 50, 960));
			Host.Run(2f, frame);
			Assert.Equal(new Vector3(-100, 0, 0), LocationPosition(MapLocationId.Location2));

			// A tap 150 pixels left of the middle selects Location1, which is then brought to the
			// focus.
			Input.Tap(new Vector2(540 - 150, 960));
			Host.Run(2f, frame);
			Assert.Equal(Vector3.zero, LocationPosition(MapLocationId.Location1));
		}

		[Fact]
		public void TheFriendsWhoReachedTheCurrentLocationOrPlayedTheEventShowOnTheMapAndTheEventMap()
		{
			DateTime now = DateTime.UtcNow;
			// Each friend line holds a name and a stage, optionally followed by an event and a
			// stage in it; the event started a minute ago and ends in five minutes.
			System.IO.File.WriteAllLines(System.IO.Path.Combine(Host.DataFolder, "friends.txt"), new[] { "Anna 58", "Ben 62 SlugsInSpace 12", "Dora 40" });
			System.IO.File.WriteAllText(System.IO.Path.Combine(Host.DataFolder, "events.txt"),
				"SlugsInSpace " + now.AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm:ssZ") + " " + now.AddMinutes(5).ToString("yyyy-MM-ddTHH:mm:ssZ"));
			SaveAtStage(51);
			StartAgain();
			Host.Run(3f, frame);
			Transform cells = UnityEngine.Object.FindObjectOfType<MapLocationFriendsList>().avatarCellContainer;
			// The current location starts at 51; Ben at 62 and Anna at 58 are listed, Dora at 40
			// is not, and the player comes last.
			Assert.Equal(new[] { "Ben", "Anna", "Player" }, Array.ConvertAll(cells.GetComponentsInChildren<FriendListAvatarCell>(), c => c.nameText.text));

			Program.Press("EventButton", "OnEventButtonPressed", null);
			Host.Run(2f, frame);
			EventMapPlayerAvatar[] avatars = UnityEngine.Object.FindObjectOfType<EventMapFriendAvatarManager>().GetComponentsInChildren<EventMapPlayerAvatar>();
			// Only Ben played the event, so there is a single avatar showing his event stage, 12.
			Assert.Equal("12", Assert.Single(avatars).stageText.text);
		}

		[Fact]
		public void ARunLastsUntilTheFirstStageOfTheNextLocation()
		{
			SaveData data = StartGame();
			while (data.progress.stageNumber < 26)
			{
				data.progress.AdvanceStage();
			}
			// Before the run starts, the next stage counts as starting a new location; starting
			// the run clears that.
			Assert.True(data.progress.IsNextStartingNewLocation());
			data.progress.StartLocationRun();
			Assert.False(data.progress.IsNextStartingNewLocation());

			while (data.progress.stageNumber < 50)
			{
				data.progress.AdvanceStage();
			}
			Assert.True(data.progress.hasLocationRunning);
			// Advancing from 50 ends the run, so the next stage again starts a new location.
			data.progress.AdvanceStage();
			Assert.False(data.progress.hasLocationRunning);
			Assert.True(data.progress.IsNextStartingNewLocation());
		}

		[Fact]
		public void AStartAfterTheMinimumOfflineTimeOffersTheTreasureAndOkAddsItToTheCoins()
		{
			SaveData data = StartGame();
			data.funds.coins.Add(5);
			// Five coins are enough to buy TEMPER.
			Assert.True(data.heroes.BuyHero(HeroType.GetById("TEMPER"), false));
			// The treasure is offered past stage 5.
			while (data.progress.stageNumber < 6)
			{
				data.progress.AdvanceStage();
			}
			Host.Quit();
			// Closed six minutes ago.
			data.modes.GetDeviceGameModeState(GameModeId.Main).closeTime = DateTime.UtcNow.AddMinutes(-6);
			data.modes.SaveAndApply();

			int exceptions = 0;
			// Counts exceptions logged while the treasure popup is shown and accepted.
			Application.LogCallback onLogged = (text, stackTrace, type) => { if (type == LogType.Exception) { exceptions++; } };
			Application.logMessageReceived += onLogged;
			try
			{
				data = StartAgain();
				Host.Run(1f, frame);
				double treasure = data.offlineTreasure.GetGeneratedCoins();
				double coins = data.funds.coins.Get();
				Assert.True(treasure > 0);
				Assert.True(OfflineTreasurePopup.IsVisible());

				Program.Press("OfflineTreasurePopup", "OnOkButtonPressed", null);
				Host.Run(2f, frame);
				// OK adds exactly the generated treasure to the coins.
				Assert.Equal(coins + treasure, data.funds.coins.Get());
				Assert.False(data.offlineTreasure.hasTreasure);
			}
			finally { Application.logMessageReceived -= onLogged; }
			Assert.Equal(0, exceptions);

			// A start under the minimum time offers none.
			Host.Quit();
			data = StartAgain();
			Host.Run(1f, frame);
			Assert.False(data.offlineTreasure.hasTreasure);
			Assert.False(OfflineTreasurePopup.IsVisible());
		}
	}
}
