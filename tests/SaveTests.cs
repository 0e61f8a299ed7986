using System;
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

			new ForeverSaveConverterTo230().UpgradeSave(new SaveVersion("2.3.0"));

			Serializer device = DeviceSave();
			Assert.True(device.Get<bool>("class_GameModeStates_Main", false));
			Assert.Equal(closed, device.Get<DateTime>("class_GameModeStates_Main_field_closeTime", DateTime.MinValue));
		}

		[Fact]
		public void ConverterTo230KeepsANewerCloseTime()
		{
			DateTime newer = new DateTime(2018, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			Serializer device = DeviceSave();
			device.Set<DateTime>("CloseTime", new DateTime(2017, 1, 1, 0, 0, 0, DateTimeKind.Utc));
			device.Set<DateTime>("class_GameModeStates_Main_field_closeTime", newer);
			device.Save();

			new ForeverSaveConverterTo230().UpgradeSave(new SaveVersion("2.3.0"));

			Assert.Equal(newer, DeviceSave().Get<DateTime>("class_GameModeStates_Main_field_closeTime", DateTime.MinValue));
		}
	}
}
