using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The kind of an enemy, named by the encounters sheet's EnemyId. The rescue cages
	/// (TemperRescue, TripleRescue) are enemies too, marked as rescues.
	/// </summary>
	public class EnemyType
	{
		public string id { get; private set; }
		public bool isRescue { get; private set; }
		/// <summary>
		/// Size relative to a plain enemy; the stand-in's enemies are all of one size.
		/// </summary>
		public Vector2 relativeSize { get; private set; }

		static Dictionary<string, EnemyType> types = new Dictionary<string, EnemyType>();

		EnemyType(string id)
		{
			this.id = id;
			this.isRescue = id.EndsWith("Rescue");
			this.relativeSize = Vector2.one;
		}

		public static EnemyType GetById(string id)
		{
			EnemyType type;
			if (!types.TryGetValue(id, out type))
			{
				type = new EnemyType(id);
				types.Add(id, type);
			}
			return type;
		}
	}
}
