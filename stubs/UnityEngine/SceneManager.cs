// Headless stand-in of the game engine: scenes. A scene is loaded (and logged) by name as a root object of that
// name with the game's component class of the same name (or the name + "Scene", or the class the
// host named for it), with the game components that the host lists as the scene's content; the
// unset serialized fields of what is created get blank placeholders, as the engine's serializer
// gives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		internal string sceneName;
		public bool isLoaded { get { return sceneName != null && SceneManager.loaded.Contains(sceneName); } }
		public GameObject[] GetRootGameObjects()
		{
			string n = sceneName;
			return GameObject.all.FindAll(go => go.transform.parent == null && go.scene.sceneName == n).ToArray();
		}
		public static bool operator ==(Scene a, Scene b) { return a.sceneName == b.sceneName; }
		public static bool operator !=(Scene a, Scene b) { return a.sceneName != b.sceneName; }
		public override bool Equals(object o) { return o is Scene s && s == this; }
		public override int GetHashCode() { return sceneName == null ? 0 : sceneName.GetHashCode(); }
	}

	public static class SceneManager
	{
		internal static readonly List<string> loaded = new List<string>();
		internal static readonly Scene dontDestroyScene = new Scene { sceneName = "DontDestroyOnLoad" };
		static readonly List<KeyValuePair<AsyncOperation, Action>> pending = new List<KeyValuePair<AsyncOperation, Action>>();
		static Scene activeScene = new Scene { sceneName = "Main" };
		const int placeholderDepth = 3;
		/// <summary>The scene class and the content of the scene that is loading.</summary>
		static List<Component> listed = new List<Component>();

		/// <summary>Not an engine member: the host names the class of a scene whose class is named otherwise.</summary>
		public static readonly Dictionary<string, Type> sceneClasses = new Dictionary<string, Type>();

		/// <summary>Not an engine member: the components that a scene holds beside its class, which the
		/// scene's file would give, listed by the host per scene name.</summary>
		public static readonly Dictionary<string, List<SceneContent>> sceneContents = new Dictionary<string, List<SceneContent>>();

		/// <summary>Not an engine member: a prefab asset, outside the scenes, holding a game component
		/// of the type with its placeholders, as the scenes' files reference one by a GameObject
		/// field that the code instantiates as that component's cell.</summary>
		public static GameObject Prefab(Type type)
		{
			return ((Component)MakePlaceholder(type, type.Name + "Prefab", null, placeholderDepth)).gameObject;
		}

		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;

		public static Scene GetActiveScene() { return activeScene; }
		public static Scene GetSceneByName(string name) { return new Scene { sceneName = name }; }

		public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation operation = new AsyncOperation();
			pending.Add(new KeyValuePair<AsyncOperation, Action>(operation, () => Load(sceneName, mode)));
			return operation;
		}
		public static bool UnloadScene(string sceneName) { Unload(sceneName); return true; }

		internal static void ProcessPending()
		{
			foreach (KeyValuePair<AsyncOperation, Action> pair in pending.ToArray())
			{
				pending.Remove(pair);
				pair.Value();
				pair.Key.Complete();
			}
		}

		internal static void Reset()
		{
			loaded.Clear();
			pending.Clear();
			activeScene = new Scene { sceneName = "Main" };
		}

		static void Unload(string sceneName)
		{
			Scene scene = GetSceneByName(sceneName);
			foreach (GameObject go in scene.GetRootGameObjects()) { Object.DestroyNow(go); }
			loaded.Remove(sceneName);
			sceneUnloaded?.Invoke(scene);
		}

		static void Load(string sceneName, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (string name in loaded.ToArray()) { Unload(name); }
				foreach (GameObject go in GameObject.all.ToArray())
				{
					if (go.transform.parent == null && go.scene != dontDestroyScene) { Object.DestroyNow(go); }
				}
			}
			Scene scene = new Scene { sceneName = sceneName };
			Debug.Log("Scene loaded: " + sceneName);
			loaded.Add(sceneName);
			if (mode == LoadSceneMode.Single) { activeScene = scene; Time.levelLoadTime = Time.time; }
			GameObject root = new GameObject(sceneName);
			root.scene = scene;
			Type type = FindSceneClass(sceneName);
			if (type != null)
			{
				root.SetActive(false);
				Component component = root.AddComponent(type);
				List<Component> made = new List<Component> { component };
				sceneContents.TryGetValue(sceneName, out List<SceneContent> contents);
				contents = contents ?? new List<SceneContent>();
				foreach (SceneContent content in contents)
				{
					if (content.type == type) { made.Add(component); continue; }
					GameObject holder = new GameObject(content.objectName ?? content.type.Name);
					int slash = holder.name.LastIndexOf('/');
					holder.transform.SetParent(slash < 0 ? root.transform : root.transform.Find(holder.name.Substring(0, slash)) ?? root.transform, false);
					holder.name = holder.name.Substring(slash + 1);
					made.Add(holder.AddComponent(content.type));
				}
				// The values that the scene gives, once all that it holds is there.
				for (int i = 0; i < contents.Count; i++) { contents[i].setup?.Invoke(made[i + 1]); }
				listed = made;
				for (int i = 0; i < made.Count; i++)
				{
					if (made.IndexOf(made[i]) == i && made[i] is MonoBehaviour) { FillPlaceholders(made[i], placeholderDepth); }
				}
				listed = new List<Component>();
				root.ActivateSceneRoot();
			}
			else { Debug.LogWarning("Scene '" + sceneName + "' has no class; loaded empty."); }
			sceneLoaded?.Invoke(scene, mode);
		}

		static Type FindSceneClass(string sceneName)
		{
			if (sceneClasses.TryGetValue(sceneName, out Type registered)) { return registered; }
			foreach (string candidate in new[] { sceneName, sceneName + "Scene" })
			{
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (assembly == typeof(SceneManager).Assembly) { continue; }
					Type[] types;
					try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type t in types)
					{
						if (t != null && t.Name == candidate && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract) { return t; }
					}
				}
			}
			return null;
		}

		/// <summary>Gives the unset public and [SerializeField] fields blank placeholders of their type,
		/// as the engine's serializer gives them: the scene's class or a game component that the
		/// scene lists (an array or list takes all that it lists, in list order), or else engine
		/// objects and game components on a child object of their own, to a bounded depth; one blank
		/// element in an array or list of engine components, other arrays and lists empty; a string
		/// "", an AnimationCurve an empty curve, a serializable class a new instance.</summary>
		internal static void FillPlaceholders(Component component, int depth)
		{
			for (Type type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// The engine components that a script keeps for itself (found with GetComponent)
					// are on its object, as the scene or prefab that it comes from has them.
					Type fieldType = field.FieldType;
					if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null && typeof(Component).IsAssignableFrom(fieldType)
						&& IsEngineType(fieldType) && !fieldType.IsAbstract && !typeof(Transform).IsAssignableFrom(fieldType)
						&& component.GetComponent(fieldType) == null)
					{
						component.gameObject.AddComponent(fieldType);
					}
				}
			}
			FillFields(component, component.transform, depth);
		}

		static void FillFields(object target, Transform parent, int depth)
		{
			for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsLiteral || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
						|| field.GetCustomAttribute<NonSerializedAttribute>() != null || field.GetCustomAttribute<HideInInspector>() != null && !field.IsPublic) { continue; }
					object value = field.GetValue(target);
					if (value is Object o ? o != null : value != null) { continue; }
					object placeholder = MakePlaceholder(field.FieldType, field.Name, parent, depth);
					if (placeholder != null) { field.SetValue(target, placeholder); }
				}
			}
		}

		static bool IsEngineType(Type type) { return type.Assembly == typeof(Component).Assembly; }

		static object MakePlaceholder(Type type, string name, Transform parent, int depth)
		{
			bool isList = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
			if (type.IsArray || isList)
			{
				// The game components of the element's type that the scene lists fill it in list
				// order. An array or list of the engine's own components (the particle systems of
				// an effect, say) gets one blank element, so that what a prefab always holds is
				// there; other arrays and lists stay empty.
				Type element = isList ? type.GetGenericArguments()[0] : type.GetElementType();
				List<object> elements = new List<object>();
				if (typeof(Component).IsAssignableFrom(element) && !IsEngineType(element))
				{
					elements.AddRange(listed.FindAll(c => element.IsInstanceOfType(c)).Distinct());
				}
				else if (typeof(Component).IsAssignableFrom(element) && depth > 0) { elements.Add(MakePlaceholder(element, name + "0", parent, depth)); }
				if (isList)
				{
					System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(type);
					foreach (object e in elements) { list.Add(e); }
					return list;
				}
				Array array = Array.CreateInstance(element, elements.Count);
				for (int i = 0; i < elements.Count; i++) { array.SetValue(elements[i], i); }
				return array;
			}
			if (type == typeof(string)) { return string.Empty; }
			if (type == typeof(AnimationCurve)) { return new AnimationCurve(); }
			if (!typeof(Object).IsAssignableFrom(type))
			{
				// A serializable class of the game's is a new instance, its own fields filled.
				if (type.IsClass && !type.IsAbstract && type.IsSerializable && !IsEngineType(type) && type.Assembly != typeof(object).Assembly && depth > 0
					&& type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				{
					object instance = Activator.CreateInstance(type, true);
					FillFields(instance, parent, depth - 1);
					return instance;
				}
				return null;
			}
			if (type.IsAbstract && type != typeof(Component) || depth <= 0) { return null; }
			if (type == typeof(Object) || type == typeof(Component)) { return null; }
			bool isPrefab = name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
			if (typeof(Component).IsAssignableFrom(type) && !IsEngineType(type) && !isPrefab)
			{
				// A reference to the scene's class or a component that the scene lists points at it.
				Component existing = listed.Find(c => type.IsInstanceOfType(c));
				if (existing != null) { return existing; }
			}
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject child = new GameObject(name);
				if (isPrefab)
				{
					// A field that names a prefab holds an asset, outside the scene.
					child.isPrefabAsset = true;
					child.scene = dontDestroyScene;
				}
				else { child.transform.SetParent(parent, false); }
				if (type == typeof(GameObject)) { return child; }
				Component c = child.AddComponent(type);
				if (c is MonoBehaviour) { FillPlaceholders(c, depth - 1); }
				return c;
			}
			if (typeof(ScriptableObject).IsAssignableFrom(type)) { return ScriptableObject.CreateInstance(type); }
			try { Object asset = (Object)Activator.CreateInstance(type, true); asset.name = name; return asset; }
			catch (MissingMethodException) { return null; }
		}
	}

	/// <summary>Not an engine class: a component that a scene holds beside its class, on its own child
	/// object (named by objectName, "Parent/Name" under an earlier one; else by its type), with the
	/// field values that only the scene could give. A content of the scene class's own type sets
	/// the scene class's values.</summary>
	public sealed class SceneContent
	{
		public readonly Type type;
		public readonly Action<Component> setup;
		public readonly string objectName;

		public SceneContent(Type type, Action<Component> setup = null, string objectName = null)
		{
			this.type = type;
			this.setup = setup;
			this.objectName = objectName;
		}
	}
}
