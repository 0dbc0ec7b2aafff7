// Unity engine stand-in: uGUI (UnityEngine.UI, UnityEngine.EventSystems) as plain components holding their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
	public class EventSystem : UIBehaviour { }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> listeners = new List<Action>();
		public void AddListener(Action a) { listeners.Add(a); }
		public void RemoveListener(Action a) { listeners.Remove(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
	}
}

namespace UnityEngine
{
	public class Sprite : Object { public Texture2D texture; }
	public class Canvas : Behaviour { }
	public class CanvasGroup : Component { public float alpha = 1f; public bool interactable = true, blocksRaycasts = true; }
}

namespace UnityEngine.UI
{
	public class Graphic : UnityEngine.EventSystems.UIBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
	}
	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture;
		public Texture mainTexture { get { return texture; } }
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
		public Texture mainTexture { get { return sprite == null ? null : sprite.texture; } }
	}

	public class Selectable : UnityEngine.EventSystems.UIBehaviour { public bool interactable = true; }

	// A uGUI button: the host "presses" it by invoking onClick (or the scene component's public handler).
	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
