using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Gives an object of a scene a name by which code finds it, wherever it sits.
	/// </summary>
	public class NamedObject : MonoBehaviour
	{
		public string id;

		static readonly Dictionary<string, NamedObject> namedObjects = new Dictionary<string, NamedObject>();

		void OnEnable()
		{
			namedObjects[id] = this;
		}

		void OnDisable()
		{
			if (namedObjects.ContainsKey(id) && namedObjects[id] == this)
			{
				namedObjects.Remove(id);
			}
		}

		/// <summary>
		/// The object named so; null when there is none.
		/// </summary>
		public static GameObject Get(string id)
		{
			NamedObject namedObject;
			return namedObjects.TryGetValue(id, out namedObject) && namedObject != null ? namedObject.gameObject : null;
		}

		/// <summary>
		/// The component of that type on the object named so; null when there is none.
		/// </summary>
		public static T GetNamedComponent<T>(string id) where T : Component
		{
			NamedObject namedObject;
			return namedObjects.TryGetValue(id, out namedObject) && namedObject != null ? namedObject.GetComponent<T>() : null;
		}
	}
}
