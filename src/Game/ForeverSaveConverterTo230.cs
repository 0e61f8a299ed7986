/*
 * Moves a DateTime stored under the bare "CloseTime" PlayerPrefs key to the GameModeStates_Main
 * field key during the 2.3.0 upgrade. One Serializer reads both keys, and a second writes and
 * saves only when a move is needed.
 */
using System;
using UnityEngine;
using Seriously.Framework;

namespace Game
{
	public class ForeverSaveConverterTo230 : ISaveConverter
	{
		public ForeverSaveConverterTo230()
		{
		}

		private static SaveVersion upgradeVersion = new SaveVersion("2.3.0");
		public SaveVersion GetUpgradeVersion()
		{
			return upgradeVersion;
		}

		public void UpgradeSave(SaveVersion targetVersion)
		{
			Debug.Log("Upgrading Forever save to " + upgradeVersion.ToString());

			// Update the key name for closeTime in GameModeStates_Main to store the type
			string modeStateClassName = "class_GameModeStates_Main";
			string closeTimeKey = modeStateClassName + "_field_closeTime";

			PlayerPrefsSerializationStream stream = new PlayerPrefsSerializationStream();
			Serializer serializer = new Serializer(stream, null);
			DateTime minDate = DateTime.MinValue;
			// A missing key yields DateTime.MinValue, which is year 1.
			DateTime oldcloseTime = serializer.Get<DateTime>("CloseTime",minDate);
			// Year > 2000 separates a real stored time from the MinValue default. For example,
			// year 1 gives false, so nothing is moved.
			bool needMoving = oldcloseTime.Year > 2000;
			if (needMoving) {
				DateTime checkTime = serializer.Get<DateTime> (closeTimeKey, minDate);
				if (checkTime.Year > 2000) { // new save has this key already from level complete
					needMoving = false;
				}
			}
			// Both values are written before the single Save call.
			if (needMoving) {
				PlayerPrefsSerializationStream setStream = new PlayerPrefsSerializationStream();
				Serializer setSerializer = new Serializer(setStream, null);
				setSerializer.Set<bool>(modeStateClassName, true);
				setSerializer.Set<DateTime>(closeTimeKey, oldcloseTime);
				setSerializer.Save();
				Debug.Log("Old save close time upgraded for the new version!");
			}
		}

	}
}
