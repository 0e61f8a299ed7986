/*
 * Checks the save layer. The 2.3.0 converter moves the old device-level close time into the main
 * mode state, but does not overwrite a close time that is already there. Progress and counters
 * written by a pause are read back by the next start, and a reset clears both memory and the
 * written save. A pause or resume sends the opened and closed events once per change of state.
 * Device keys go through a Serializer named device over PlayerPrefs. The tests build one to write
 * and a second one to read back after the converter has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SaveTests : EngineTest
	{
		static Serializer DeviceSave() { return new Serializer(new PlayerPrefsSerializationStream(), "device"); }

		[Fact]
		public void ConverterTo230MovesTheOldCloseTimeIntoTheMainModeState()
		{
			DateTime closed = new DateTime(2017, 5, 4, 3, 2, 1, DateTimeKind.Utc);
			Serializer old = DeviceSave();
			old.Set<DateTime>("CloseTime", closed);
			old.Save();

			// Runs the converter with 2.3.0 as the target version.
			new ForeverSaveConverterTo230().UpgradeSave(new SaveVersion("2.3.0"));

			Serializer device = DeviceSave();
			// Along with the close time field, the converter sets the flag that marks the main
			// mode state class as present.
			Assert.True(device.Get<bool>("class_GameModeStates_Main", false));
			Assert.Equal(closed, device.Get<DateTime>("class_GameModeStates_Main_field_closeTime", DateTime.MinValue));
		}

		[Fact]
		public void ConverterTo230KeepsANewerCloseTime()
		{
			DateTime newer = new DateTime(2018, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			Serializer device = DeviceSave();
			device.Set<DateTime>("CloseTime", new DateTime(2017, 1, 1, 0, 0, 0, DateTimeKind.Utc));
			// The main-mode key already holds a later time than the old key, and the assert
			// expects it to stay unchanged.
			device.Set<DateTime>("class_GameModeStates_Main_field_closeTime", newer);
			device.Save();

			new ForeverSaveConverterTo230().UpgradeSave(new SaveVersion("2.3.0"));

			Assert.Equal(newer, DeviceSave().Get<DateTime>("class_GameModeStates_Main_field_closeTime", DateTime.MinValue));
		}

		[Fact]
		public void WhatOneStartSavesOnPauseTheNextStartReadsBack()
		{
			SaveData data = StartGame();
			data.counters.Increment(CounterType.DefeatedBosses);
			data.counters.Increment(CounterType.DefeatedBosses);
			data.counters.Increment(CounterType.QuestsCompleted);
			// Advancing writes into the save without writing it out: only the pause does that.
			data.progress.AdvanceStage();
			data.progress.AdvanceStage();

			// Sent to the background and never resumed, as when the device ends the app there.
			Host.Pause(true);
			data = StartAgain();

			Assert.Equal(3, data.progress.stageNumber);
			Assert.Equal(3, data.progress.maxStageNumber);
			Assert.Equal(2, data.counters.Get(CounterType.DefeatedBosses));
			Assert.Equal(1, data.counters.Get(CounterType.QuestsCompleted));
			// A counter that was never incremented reads zero after the restart.
			Assert.Equal(0, data.counters.Get(CounterType.FledBosses));
		}

		[Fact]
		public void ResetClearsThePartsAndTheNextStartFindsThemCleared()
		{
			SaveData data = StartGame();
			data.progress.AdvanceStage();
			data.counters.Increment(CounterType.Resets);
			// Written out, so that the reset has saved data to clear.
			Host.Quit();

			// The reset clears the in-memory state right away, back to stage 1 and zero counters.
			data.Reset();
			Assert.Equal(1, data.progress.stageNumber);
			Assert.Equal(1, data.progress.maxStageNumber);
			Assert.Equal(0, data.counters.Get(CounterType.Resets));

			// The restart reads the same cleared values, so the reset also cleared what the quit
			// had written.
			data = StartAgain();
			Assert.Equal(1, data.progress.maxStageNumber);
			Assert.Equal(0, data.counters.Get(CounterType.Resets));
		}

		[Fact]
		public void PauseAndResumeSendClosedAndOpenedWithTheirFlags()
		{
			List<string> sent = new List<string>();
			GameLoader.GameOpenedDelegate opened = wasInBackground => sent.Add("opened " + wasInBackground);
			GameLoader.GameClosedDelegate closed = isPausing => sent.Add("closed " + isPausing);
			GameLoader.onGameOpened += opened;
			GameLoader.onGameClosed += closed;
			try
			{
				// Starting sends opened False. The first pause sends closed True, and the second
				// pause sends nothing. The first resume sends opened True, and the second resume
				// sends nothing. Quitting sends closed False.
				StartGame();
				Host.Pause(true);
				Host.Pause(true);
				Host.Frame(1f / 30f);
				Host.Pause(false);
				Host.Pause(false);
				Host.Quit();
			}
			finally
			{
				// The handlers are removed in finally, so they do not outlive this test even when
				// it throws.
				GameLoader.onGameOpened -= opened;
				GameLoader.onGameClosed -= closed;
			}
			// A repeated pause or resume sends nothing more.
			Assert.Equal(new[] { "opened False", "closed True", "opened True", "closed False" }, sent);
		}
	}
}
