using Seriously.Framework;

namespace Game
{
	/// <summary>
	/// The saves that the player's data is kept in: the device's own (PlayerPrefs), the shared and
	/// the private save of the player, and the running event's save.
	/// </summary>
	public class SaveDataSerializers
	{
		public readonly Serializer deviceSave;
		public readonly Serializer sharedSave;
		public readonly Serializer privateSave;
		public readonly Serializer eventSave;

		public SaveDataSerializers()
		{
			deviceSave = new Serializer(new PlayerPrefsSerializationStream(), "device");
			sharedSave = Save.GetSerializer("shared");
			privateSave = Save.GetSerializer("private");
			eventSave = Save.GetSerializer("event");
		}

		public void SaveAll()
		{
			deviceSave.Save();
			sharedSave.Save();
			privateSave.Save();
			eventSave.Save();
		}
	}
}
