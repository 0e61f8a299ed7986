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
		/// <summary>
		/// Listeners are only stored: this stub has no Invoke, while Unity's UnityEvent calls its
		/// listeners when invoked.
		/// </summary>
		public void AddListener(UnityAction call) { listeners.Add(call); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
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
		/// <summary>
		/// This stub always returns false, while Unity reports whether the pointer is over a UI
		/// object.
		/// </summary>
		public bool IsPointerOverGameObject(int pointerId) { return false; }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}
	public abstract class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
		public bool resizeTextForBestFit { get; set; }
		public TextGenerator cachedTextGenerator { get { return new TextGenerator(this); } }
	}
	public class TextGenerator
	{
		readonly Text owner;
		internal TextGenerator(Text owner) { this.owner = owner; }
		/// <summary>
		/// This stub gives the set fontSize even with best fit on, while Unity gives the size that
		/// best fit chose.
		/// </summary>
		public int fontSizeUsedForBestFit { get { return owner.fontSize; } }
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		float sliderValue;
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }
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
		public RectTransform content { get; set; }
		public Vector2 velocity { get; set; }
		public void StopMovement() { velocity = Vector2.zero; }
	}

	public class CanvasScaler : UIBehaviour
	{
		public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
	}
}
