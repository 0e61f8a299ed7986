// Headless stand-in of the game engine: GameObject, its components, activation and the life cycle
// calls (Awake, OnEnable, OnDisable, OnDestroy) that the engine makes when they change.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool selfActive = true;
		internal Scene scene;
		/// <summary>A prefab: an asset outside the scenes, never live itself; its copies are.</summary>
		internal bool isPrefabAsset;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			scene = SceneManager.GetActiveScene();
			all.Add(this);
			// Every object gets a RectTransform, which is a Transform too, so that the UI code that
			// asks for one finds it on objects that a scene would have made as UI.
			Attach(new RectTransform());
			foreach (Type type in components)
			{
				if (!typeof(Transform).IsAssignableFrom(type)) { AddComponent(type); }
			}
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return !isDestroyed && selfActive && (transform.parent == null ? !isPrefabAsset : transform.parent.gameObject.activeInHierarchy); }
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public void SetActive(bool value)
		{
			if (value == selfActive) { return; }
			bool wasActive = activeInHierarchy;
			selfActive = value;
			if (wasActive != activeInHierarchy) { HierarchyActivationChanged(!wasActive); }
		}

		internal void HierarchyActivationChanged(bool nowActive, bool childrenFirst = false)
		{
			if (!childrenFirst) { ComponentsActivationChanged(nowActive); }
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.selfActive) { child.gameObject.HierarchyActivationChanged(nowActive, childrenFirst); }
			}
			if (childrenFirst) { ComponentsActivationChanged(nowActive); }
		}

		void ComponentsActivationChanged(bool nowActive)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is Behaviour b) { b.ActivationChanged(nowActive); }
			}
		}

		/// <summary>Activates a loaded scene's root: what it holds wakes before the scene's class, as
		/// the objects that the scene's class reads in its Awake are awake by then.</summary>
		internal void ActivateSceneRoot()
		{
			selfActive = true;
			HierarchyActivationChanged(true, true);
		}

		Component Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (type == typeof(RectTransform) && !(transform is RectTransform)) { ReplaceTransform(new RectTransform()); }
				return transform;
			}
			Component c = type.IsSubclassOf(typeof(ScriptableObject)) ? null : (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is Behaviour b) { b.Added(); }
			return c;
		}

		void ReplaceTransform(Transform replacement)
		{
			Transform old = transform;
			replacement.CopyFrom(old);
			components[0] = replacement;
			replacement.gameObject = this;
			replacement.name = name;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c)) { return c; }
			}
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T t) { found.Add(t); }
			}
			return found.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] found = GetComponentsInChildren<T>(includeInactive);
			return found.Length > 0 ? found[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectInChildren(found, includeInactive);
			return found.ToArray();
		}
		void CollectInChildren<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) { return; }
			found.AddRange(GetComponents<T>());
			foreach (Transform child in transform.children) { child.gameObject.CollectInChildren(found, includeInactive); }
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				// Searches inactive parents as well here, unlike Unity's overload without
				// includeInactive, which returns components on active objects only.
				T c = t.gameObject.GetComponent<T>();
				if (c != null) { return c; }
			}
			return default(T);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// The options argument is ignored, so a message that no component receives passes
			// silently here, unlike Unity, which logs an error under RequireReceiver.
			foreach (MonoBehaviour m in GetComponentsInChildren<MonoBehaviour>(false)) { m.CallMessage(methodName, value); }
		}

		internal void RemoveComponent(Component c)
		{
			if (c.isDestroyed || !components.Contains(c)) { return; }
			if (c is Behaviour b) { b.Removed(); }
			components.Remove(c);
			c.isDestroyed = true;
		}

		internal void DestroyTree()
		{
			if (isDestroyed) { return; }
			foreach (Transform child in transform.children.ToArray()) { child.gameObject.DestroyTree(); }
			if (activeInHierarchy)
			{
				foreach (Component c in components.ToArray())
				{
					if (c is Behaviour b) { b.ActivationChanged(false); }
				}
			}
			foreach (Component c in components.ToArray())
			{
				if (c is Behaviour b) { b.Removed(); }
				c.isDestroyed = true;
			}
			if (transform.parent != null) { transform.parent.children.Remove(transform); }
			isDestroyed = true;
			all.Remove(this);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name);
			copy.selfActive = false;
			copy.tag = tag;
			copy.layer = layer;
			map[this] = copy;
			copy.transform.CopyFrom(transform);
			if (transform is RectTransform) { copy.ReplaceTransform(new RectTransform()); copy.transform.CopyFrom(transform); }
			map[transform] = copy.transform;
			if (parent != null) { copy.transform.SetParent(parent, false); }
			foreach (Component c in components)
			{
				if (c is Transform) { continue; }
				Component cc = c.CloneFor(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CloneTree(copy.transform, map);
			}
			copy.pendingActive = selfActive;
			return copy;
		}
		bool pendingActive;
		internal void ActivateClonedTree()
		{
			foreach (Transform child in transform.children.ToArray()) { child.gameObject.selfActive = child.gameObject.pendingActive; child.gameObject.ActivateChildren(); }
			SetActive(pendingActive);
		}
		void ActivateChildren()
		{
			foreach (Transform child in transform.children.ToArray()) { child.gameObject.selfActive = child.gameObject.pendingActive; child.gameObject.ActivateChildren(); }
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
