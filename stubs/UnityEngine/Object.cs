// Headless stand-in of the game engine: UnityEngine.Object, the base of every engine object, with
// the engine's null rule (a destroyed object compares equal to null), Destroy and Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextInstanceId = 1;
		readonly int instanceId = nextInstanceId++;
		internal bool isDestroyed;
		string objectName;

		public string name
		{
			get { return objectName ?? string.Empty; }
			set { objectName = value; }
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && isDestroyed); }
		public override int GetHashCode() { return instanceId; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.isDestroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) { return IsNull(a) && IsNull(b); }
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float delay)
		{
			if (IsNull(obj)) { return; }
			Host.ScheduleDestroy(obj, Time.time + delay);
		}
		public static void DestroyImmediate(Object obj) { DestroyNow(obj); }

		internal static void DestroyNow(Object obj)
		{
			if (IsNull(obj)) { return; }
			if (obj is GameObject go) { go.DestroyTree(); }
			else if (obj is Component c) { c.gameObject.RemoveComponent(c); }
			else { obj.isDestroyed = true; }
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) { go.transform.root.gameObject.scene = SceneManagement.SceneManager.dontDestroyScene; }
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.all)
			{
				if (go.activeInHierarchy) { Component c = go.GetComponent(type); if (c != null) { return c; } }
			}
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in GameObject.all)
			{
				if (go.activeInHierarchy) { found.AddRange(go.GetComponents<T>()); }
			}
			return found.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = (T)Clone(original, null);
			PlaceClone(copy, position, rotation);
			return copy;
		}

		static void PlaceClone(Object copy, Vector3 position, Quaternion rotation)
		{
			Transform t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
		}

		/// <summary>Copies a game object's tree (or an asset) with its components' fields; references
		/// into the copied tree are pointed at the copy, as the engine does.</summary>
		static Object Clone(Object original, Transform parent)
		{
			if (IsNull(original)) { throw new ArgumentException("The Object you want to instantiate is null."); }
			GameObject sourceObject = original as GameObject ?? (original as Component)?.gameObject;
			if (sourceObject == null)
			{
				// MemberwiseClone also copies the readonly instanceId, so the cloned asset shares
				// the original's hash code, where Unity gives each clone its own instance ID.
				Object asset = (Object)original.MemberwiseCloneObject();
				asset.instanceIdCopy();
				asset.name = original.name + "(Clone)";
				return asset;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = sourceObject.CloneTree(parent, map);
			copy.name = sourceObject.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is Component component && !(component is Transform)) { RemapFields(component, map); }
			}
			copy.ActivateClonedTree();
			return original is GameObject ? copy : map[original];
		}

		object MemberwiseCloneObject() { return MemberwiseClone(); }
		void instanceIdCopy() { isDestroyed = false; }

		static void RemapFields(Component component, Dictionary<Object, Object> map)
		{
			for (Type type = component.GetType(); type != null && type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Struct fields are skipped and arrays or lists are not looked into, so
					// references held in them keep pointing at the original tree, where Unity
					// remaps serialized references inside them as well.
					if (field.FieldType.IsValueType || field.IsInitOnly) { continue; }
					object value = field.GetValue(component);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) { field.SetValue(component, mapped); }
				}
			}
		}
	}
}
