// Headless stand-in of the game engine: what draws, sounds, animates or collides. These hold their
// values and draw nothing; the Camera maps screen and world points one to one; Animator keeps its
// parameters and triggers so that they can be read back; Physics2D hit-tests collider bounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; set; } = 1;
		public int height { get; set; } = 1;
	}
	public enum TextureFormat { Alpha8, RGB24, RGBA32, ARGB32 }

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		/// <summary>
		/// Copies nothing, unlike Unity, which reads the active render target into the texture; the
		/// pixels stay as SetPixels or the constructor left them.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		/// <summary>
		/// Gives an empty array, where Unity returns the texture encoded as PNG bytes.
		/// </summary>
		public byte[] EncodeToPNG() { return new byte[0]; }
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Vector2 pivot { get; set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, pivot = pivot }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { if (source != null) { color = source.color; mainTexture = source.mainTexture; foreach (var p in source.properties) { properties[p.Key] = p.Value; } } }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public void CopyPropertiesFromMaterial(Material m) { color = m.color; mainTexture = m.mainTexture; mainTextureOffset = m.mainTextureOffset; mainTextureScale = m.mainTextureScale; foreach (var p in m.properties) { properties[p.Key] = p.Value; } }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public void SetTextureOffset(string name, Vector2 value) { properties[name + "_ST_offset"] = value; }
	}

	public class Renderer : Component
	{
		Material sharedMat;
		Material instanceMat;
		public Material sharedMaterial { get { return sharedMat; } set { sharedMat = value; instanceMat = null; } }
		public Material material
		{
			get { if (instanceMat == null) { instanceMat = new Material(sharedMat); } return instanceMat; }
			set { instanceMat = value; sharedMat = value; }
		}
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public enum TransparencySortMode { Default, Perspective, Orthographic, CustomAxis }
	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();
		public static Camera main
		{
			get
			{
				cameras.RemoveAll(c => c == null);
				return cameras.Find(c => c.isActiveAndEnabled && c.CompareTag("MainCamera")) ?? cameras.Find(c => c.isActiveAndEnabled);
			}
		}
		public Camera() { cameras.Add(this); }

		public float fieldOfView { get; set; } = 60f;
		public float aspect { get; set; } = (float)Screen.width / Screen.height;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public TransparencySortMode transparencySortMode { get; set; }

		public Vector3 WorldToScreenPoint(Vector3 p) { return p - transform.position; }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return p + transform.position; }
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), Vector3.forward); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		readonly HashSet<int> triggers = new HashSet<int>();
		public float speed { get; set; } = 1f;
		public bool isInitialized { get { return true; } }
		/// <summary>
		/// Uses string.GetHashCode, not Unity's own hash, so these ids do not match the ones the
		/// engine would give.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }

		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		/// <summary>
		/// A trigger stays set until ResetTrigger or Rebind, since no state machine consumes it
		/// here as Unity's transitions do.
		/// </summary>
		public void SetTrigger(int id) { triggers.Add(id); }
		public void ResetTrigger(string name) { ResetTrigger(StringToHash(name)); }
		public void ResetTrigger(int id) { triggers.Remove(id); }
		public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }
		public void SetBool(int id, bool value) { parameters[id] = value; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { return parameters.TryGetValue(id, out object v) && (bool)v; }
		public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }
		public void SetInteger(int id, int value) { parameters[id] = value; }
		public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }
		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { currentState = new AnimatorStateInfo(stateName, normalizedTime); }
		public void Play(int stateHash, int layer = -1, float normalizedTime = 0f) { currentState = new AnimatorStateInfo(stateHash, normalizedTime); }
		public void Rebind() { parameters.Clear(); triggers.Clear(); }
		/// <summary>
		/// Evaluates nothing, where Unity steps the animator by deltaTime; the state's
		/// normalizedTime stays as Play set it.
		/// </summary>
		public void Update(float deltaTime) { }
		AnimatorStateInfo currentState;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return currentState; }
	}
	public struct AnimatorStateInfo
	{
		readonly int hash;
		public AnimatorStateInfo(string name, float time) { hash = Animator.StringToHash(name); normalizedTime = time; }
		public AnimatorStateInfo(int hash, float time) { this.hash = hash; normalizedTime = time; }
		public float normalizedTime { get; }
		/// <summary>
		/// Always 0 here, unlike Unity, which gives the state's length in seconds.
		/// </summary>
		public float length { get { return 0f; } }
		public bool IsName(string name) { return hash == Animator.StringToHash(name); }
	}
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class ParticleSystem : Component
	{
		bool playing;
		float playTime;
		/// <summary>A system that does not loop stops once its particles' lifetime has passed.</summary>
		public bool isPlaying { get { return playing && (loopValue || Time.time - playTime < startLifetimeValue); } private set { playing = value; playTime = Time.time; } }
		public ColorOverLifetimeModule colorOverLifetime { get { return new ColorOverLifetimeModule(this); } }
		public Color colorOverLifetimeValue = Color.white;
		public float startLifetimeValue = 1f;
		public bool loopValue;
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop(bool withChildren) { isPlaying = false; }

		public struct ColorOverLifetimeModule
		{
			readonly ParticleSystem system;
			internal ColorOverLifetimeModule(ParticleSystem system) { this.system = system; }
			public MinMaxGradient color { get { return system.colorOverLifetimeValue; } set { system.colorOverLifetimeValue = value.color; } }
		}
		public struct MinMaxGradient
		{
			public Color color { get; set; }
			public MinMaxGradient(Color color) { this.color = color; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }
		public virtual Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.zero); } }
		public bool OverlapPoint(Vector2 point) { Bounds b = bounds; return point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y; }
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		public override Bounds bounds
		{
			get { Vector3 s = transform.lossyScale; return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * s.x, size.y * s.y, 0f)); }
		}
	}
	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public float distance { get; internal set; }
	}
	public static class Physics2D
	{
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return RaycastAll(origin, direction, Mathf.Infinity, -1); }
		/// <summary>
		/// Direction and distance are not used: a hit is each matching collider whose bounds hold
		/// the origin, at the origin with distance 0, where Unity casts along the direction and
		/// sorts hits by distance.
		/// </summary>
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			List<RaycastHit2D> hits = new List<RaycastHit2D>();
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
			{
				if (c.isActiveAndEnabled && ((1 << c.gameObject.layer) & layerMask) != 0 && c.OverlapPoint(origin)) { hits.Add(new RaycastHit2D { collider = c, point = origin }); }
			}
			return hits.ToArray();
		}
	}

	public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static Color ambientLight { get; set; }
		public static float ambientIntensity { get; set; } = 1f;
		public static float haloStrength { get; set; }
		public static float flareStrength { get; set; }
		public static float flareFadeSpeed { get; set; }
		public static Material skybox { get; set; }
	}

	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();
		void OnAfterDeserialize();
	}

	public class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		Camera camera;
		/// <summary>The camera that the canvas is drawn for: the one that is set, or none.</summary>
		public Camera worldCamera { get { return camera; } set { camera = value; } }
		public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
	}
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
	}
}
