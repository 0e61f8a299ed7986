/*
 * Serializable record for one map country: its name key, sprite and location ids.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class MapCountryStats
	{
		public MapCountryId id;
		public string nameLocId;
		public Sprite sprite;
		public MapLocationId[] locations;
	}
}
