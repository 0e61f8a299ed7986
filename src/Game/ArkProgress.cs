/*
 * Persists the player's ark state under one key in the "player" save. The state is a list of
 * levels, and each level holds wheels with an activation count and an opened flag. Load returns a
 * fresh, empty object when no serializer is available. Save writes the object and then flushes the
 * serializer, and ResetSave deletes the key and then flushes.
 */
using UnityEngine;
using System.Collections.Generic;
using Seriously;

namespace Game
{
	[Serializer.PersistClass]
	public class ArkProgress 
	{
		private static readonly string ID_Save = "Ark";

		public List<Level> levels;

		//================================================================================
		// Static
		//================================================================================

		static Serializer GetDefaultSerializer()
		{
			return Seriously.Framework.Save.GetSerializer("player");
		}

		public static ArkProgress Load()
		{
			return Load(GetDefaultSerializer());
		}

		static ArkProgress Load(Serializer save)
		{
			return (save == null) ? new ArkProgress() : save.Get(ID_Save, new ArkProgress());
		}

		//================================================================================
		// Instance
		public ArkProgress()
		{
			levels = new List<Level>();
		}
		//================================================================================

		public void Save()
		{
			var save = GetDefaultSerializer();
			if (save != null)
			{
				Save(save);
				save.Save();
			}
		}

		void Save(Serializer save)
		{
			if (save != null)
				save.Set(ID_Save, this);
		}

		//================================================================================
		
		// Dev: Explicitly reset save game data.
		public static void ResetSave()
		{
			ResetSave(GetDefaultSerializer());
		}
		
		static void ResetSave(Serializer save)
		{
			if (save != null)
			{
				save.Delete<ArkProgress>(ID_Save);
				save.Save();
			}
		}

		[Serializer.PersistClass]
		public class Level
		{
			public List<Wheel> wheels;

			public Level()
			{
				wheels = new List<Wheel>();
			}
			
			[Serializer.PersistClass]
			public class Wheel
			{
				public int activationTimes;
				public bool isOpened;
				
				public Wheel()
				{
					// A new wheel starts with no activations and closed.
					activationTimes = 0;
					isOpened = false;
				}
			}
		}
	}
}
