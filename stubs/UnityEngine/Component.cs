// Headless stand-in of the game engine: Component, Behaviour and MonoBehaviour, with the life cycle
// messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, the application
// messages), coroutines and Invoke as the engine runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		internal virtual Component CloneFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.isDestroyed = false;
			return copy;
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken;
		internal bool started;
		internal bool onEnableSent;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) { return; }
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy) { SetLive(value); }
			}
		}
		public bool isActiveAndEnabled { get { return !isDestroyed && isEnabled && gameObject.activeInHierarchy; } }

		internal override Component CloneFor(GameObject owner)
		{
			Behaviour copy = (Behaviour)base.CloneFor(owner);
			copy.awoken = copy.started = copy.onEnableSent = false;
			return copy;
		}

		internal void Added()
		{
			if (gameObject.activeInHierarchy) { ActivationChanged(true); }
		}

		internal void ActivationChanged(bool nowActive)
		{
			if (nowActive)
			{
				if (!awoken)
				{
					awoken = true;
					Host.Register(this);
					Send("Awake");
					if (isDestroyed || !gameObject.activeInHierarchy) { return; }
				}
				if (isEnabled) { SetLive(true); }
			}
			else if (onEnableSent) { SetLive(false); }
		}

		void SetLive(bool live)
		{
			if (live == onEnableSent) { return; }
			onEnableSent = live;
			// Disabling a behaviour stops its coroutines here. Unity stops them only when the
			// behaviour is destroyed or its object is deactivated, and it leaves them running when
			// only enabled becomes false.
			if (!live && this is MonoBehaviour m) { m.StopAllCoroutines(); }
			Send(live ? "OnEnable" : "OnDisable");
		}

		internal void Removed()
		{
			if (onEnableSent) { SetLive(false); }
			if (awoken) { Send("OnDestroy"); }
			Host.Unregister(this);
		}

		internal virtual void Send(string message) { }
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		readonly List<InvokeCall> invokes = new List<InvokeCall>();

		internal static MethodInfo FindMessage(Type type, string name)
		{
			if (!messageCache.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == name && m.GetParameters().Length <= 1) { method = m; break; }
					}
				}
				messageCache[(type, name)] = method;
			}
			return method;
		}

		internal bool HasMessage(string name) { return FindMessage(GetType(), name) != null; }

		internal override void Send(string message) { CallMessage(message, null); }

		internal void CallMessage(string message, object argument)
		{
			MethodInfo method = FindMessage(GetType(), message);
			if (method == null) { return; }
			object[] args = method.GetParameters().Length == 1 ? new object[] { argument } : null;
			object result;
			try { result = method.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
			// Any message that returns an IEnumerator runs as a coroutine here, Awake, OnEnable
			// and invoked methods included. Unity does this for Start and some event messages
			// only.
			if (result is IEnumerator routine) { StartCoroutine(routine); }
		}

		internal void RunStart()
		{
			started = true;
			Send("Start");
		}

		/// <summary>
		/// Starts the coroutine even when this behaviour's object is inactive, unlike Unity, which
		/// refuses and logs an error for an inactive object.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}
		public void StopCoroutine(Coroutine coroutine)
		{
			if (coroutine != null) { coroutine.Stop(); coroutines.Remove(coroutine); }
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines.ToArray()) { if (c.root == routine) { StopCoroutine(c); } }
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray()) { c.Stop(); }
			coroutines.Clear();
		}

		internal void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!isActiveAndEnabled && !c.finished) { continue; }
				if (c.ReadyToResume()) { c.Step(); }
				if (c.finished) { coroutines.Remove(c); }
			}
		}
		internal void StepEndOfFrame()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.WaitsForEndOfFrame()) { c.Step(); }
				if (c.finished) { coroutines.Remove(c); }
			}
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new InvokeCall { methodName = methodName, time = Time.time + time, repeat = repeatRate }); }
		public void CancelInvoke() { invokes.Clear(); }

		internal void StepInvokes()
		{
			foreach (InvokeCall call in invokes.ToArray())
			{
				if (Time.time < call.time || !invokes.Contains(call)) { continue; }
				if (call.repeat >= 0f) { call.time += Mathf.Max(call.repeat, 0.0001f); }
				else { invokes.Remove(call); }
				Send(call.methodName);
			}
		}

		class InvokeCall
		{
			public string methodName;
			public float time;
			public float repeat;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
			MethodInfo awake = type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			awake?.Invoke(instance, null);
			MethodInfo onEnable = type.GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			onEnable?.Invoke(instance, null);
			return instance;
		}
	}
}
