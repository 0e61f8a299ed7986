using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The cutscenes shown when a map location is entered, from the settings asset
	/// "LocationEnterData".
	/// </summary>
	public class LocationEnterData : ScriptableObject
	{
		[Serializable]
		public class LocationCutscene
		{
			public MapLocationId locationId;
			public string storyLocId;
			public string storyLocId2;
			public Sprite backgroundSprite;
			public string introSceneName;

			public MapLocationStats GetStats()
			{
				return SheetDataIndex.Instance().mapLocationStatsTable.GetStats(locationId);
			}

			public bool HasIntroSceneOverride()
			{
				return !string.IsNullOrEmpty(introSceneName);
			}
		}

		public LocationCutscene[] cutscenes = new LocationCutscene[0];

		/// <summary>
		/// The cutscene of the location that starts at the stage; null when none does.
		/// </summary>
		public static LocationCutscene GetLocationCutsceneByStage(int stageNumber)
		{
			LocationEnterData data = Resources.Load<LocationEnterData>("LocationEnterData");
			return data != null ? Array.Find(data.cutscenes, cutscene => cutscene.GetStats().startStage == stageNumber) : null;
		}
	}
}
