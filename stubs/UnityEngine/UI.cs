// Headless stand-in of the game engine's UI: graphics hold their values and draw nothing; a
// Button's onClick can be invoked; events (UnityEvent, UnityAction) and the event system.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) { a(); } }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToArray()) { a(arg0); } }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }

	public class EventSystem : UIBehaviour
	{
		static EventSystem currentSystem;
		/// <summary>The scene's event system; the stand-in makes one when the scene has none.</summary>
		public static EventSystem current
		{
			get
			{
				if (currentSystem == null)
				{
					currentSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
					DontDestroyOnLoad(currentSystem.gameObject);
				}
				return currentSystem;
			}
			set { currentSystem = value; }
		}
		void OnEnable() { if (currentSystem == null) { currentSystem = this; } }
		public GameObject currentSelectedGameObject { get; private set; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
		/// <summary>No pointer is ever over the UI: the stand-in draws no UI to hit.</summary>
		public bool IsPointerOverGameObject() { return false; }
		public bool IsPointerOverGameObject(int pointerId) { return false; }
	}

	public class BaseEventData { }
	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
		public int pointerId { get; set; }
	}
	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public virtual Material material { get; set; }
		public bool raycastTarget { get; set; } = true;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color = new Color(color.r, color.g, color.b, alpha); }
		public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { color = targetColor; }
		public virtual void SetAllDirty() { }
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }
	}
	public abstract class MaskableGraphic : Graphic { public bool maskable { get; set; } = true; }

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool supportRichText { get; set; } = true;
		public bool resizeTextForBestFit { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public float preferredWidth { get { return text.Length * fontSize * 0.5f; } }
		public float preferredHeight { get { return fontSize; } }
		public TextGenerator cachedTextGenerator { get { return new TextGenerator(this); } }
	}
	public class TextGenerator
	{
		readonly Text owner;
		internal TextGenerator(Text owner) { this.owner = owner; }
		public int characterCount { get { return owner.text.Length; } }
		public int characterCountVisible { get { return owner.text.Length; } }
		public int fontSizeUsedForBestFit { get { return owner.fontSize; } }
		public int lineCount { get { return owner.text.Split('\n').Length; } }
	}

	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
		public Sprite sprite { get; set; }
		public Sprite overrideSprite { get; set; }
		public Type type { get; set; }
		public FillMethod fillMethod { get; set; }
		public float fillAmount { get; set; } = 1f;
		public bool fillClockwise { get; set; } = true;
		public int fillOrigin { get; set; }
		public bool preserveAspect { get; set; }
		public void SetNativeSize() { }
	}
	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
		public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
		public Graphic targetGraphic { get; set; }
		public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
		public virtual bool IsInteractable() { return interactable && isActiveAndEnabled; }
		public virtual void Select() { }
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
		public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) { onClick.Invoke(); } }
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		bool isOnValue;
		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
		public bool isOn { get { return isOnValue; } set { if (isOnValue != value) { isOnValue = value; onValueChanged.Invoke(value); } } }
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		float sliderValue;
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }
		public float normalizedValue { get { return maxValue == minValue ? 0f : (value - minValue) / (maxValue - minValue); } set { this.value = Mathf.Lerp(minValue, maxValue, value); } }
		public float value
		{
			get { return sliderValue; }
			set
			{
				float v = Mathf.Clamp(wholeNumbers ? Mathf.Round(value) : value, minValue, maxValue);
				if (v != sliderValue) { sliderValue = v; onValueChanged.Invoke(v); }
			}
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }
		public RectTransform content { get; set; }
		public RectTransform viewport { get; set; }
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;
		public Vector2 velocity { get; set; }
		public Vector2 normalizedPosition { get; set; }
		public float horizontalNormalizedPosition { get; set; }
		public float verticalNormalizedPosition { get; set; }
		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
		public void StopMovement() { velocity = Vector2.zero; }
	}

	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
		public ScaleMode uiScaleMode { get; set; }
		public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
		public float matchWidthOrHeight { get; set; }
		public float scaleFactor { get; set; } = 1f;
	}
	public class LayoutElement : UIBehaviour
	{
		public float preferredWidth { get; set; } = -1f;
		public float preferredHeight { get; set; } = -1f;
		public bool ignoreLayout { get; set; }
	}
	public static class LayoutRebuilder
	{
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
		public static void MarkLayoutForRebuild(RectTransform rect) { }
	}
}
