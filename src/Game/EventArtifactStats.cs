using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// An artifact of an event (a row of the event artifacts sheet). Its abilities are the
	/// event's own, named by the sheet.
	/// </summary>
	[Serializable]
	public class EventArtifactStats
	{
		public string id;
		public string contextName;
		public int rarity;
		public string nameLocId;
		public string descLocId;
		public Sprite sprite;
		public string ability;
		public bool hasSecondaryAbility;
		public string secondaryAbility;
		public bool isValid;
		public int maxLevel;
		public string purchaseDefinition;
	}
}
