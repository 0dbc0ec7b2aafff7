using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The GUI helper the scripts call as `gui`: draws the game's images (IMAGE_TYPE) and texts on the 960 x 640 layout,
// answers buttons, keeps the back key, and draws the current GameStates screen each frame.
public class GUIManager : MonoBehaviour
{
	public static GUIManager SharedInstance;
	public static event Action OnWelcome;

	public bool isBackKeyPressed;
	public int backKeycount;

	public GameObject loadingObjects;
	Dictionary<IMAGE_TYPE, Texture> textures = new Dictionary<IMAGE_TYPE, Texture>();
	static Dictionary<IMAGE_TYPE, string> imageNames;

	void Awake()
	{
		SharedInstance = this;
	}

	void Update()
	{
		// the phone's back key
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			isBackKeyPressed = true;
			backKeycount++;
		}
	}

	void OnGUI()
	{
		setGUIScale();
		if (OnWelcome != null)
		{
			OnWelcome();
		}
		GameStates.Draw();
	}

	// the scene's loading objects (the loading sprite, SpriteGUILoading) while a level loads
	public void ActiveLoadingObjects(bool active)
	{
		if (loadingObjects != null)
		{
			loadingObjects.SetActive(active);
		}
	}

	public void setGUIScale()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 960f, Screen.height / 640f, 1f));
	}

	// the texture of an image: Resources.Load of the image's name, loaded once
	Texture GetTexture(IMAGE_TYPE image)
	{
		Texture texture;
		if (!textures.TryGetValue(image, out texture))
		{
			texture = Resources.Load(ImageName(image)) as Texture;
			textures[image] = texture;
		}
		return texture;
	}

	// the first name an image is declared with (a few later names stand for the same image)
	static string ImageName(IMAGE_TYPE image)
	{
		if (imageNames == null)
		{
			imageNames = new Dictionary<IMAGE_TYPE, string>();
			foreach (FieldInfo field in typeof(IMAGE_TYPE).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				IMAGE_TYPE value = (IMAGE_TYPE)field.GetValue(null);
				if (!imageNames.ContainsKey(value))
				{
					imageNames[value] = field.Name;
				}
			}
		}
		string name;
		return imageNames.TryGetValue(image, out name) ? name : image.ToString();
	}

	public void DrawTexture(float x, float y, float width, float height, IMAGE_TYPE image)
	{
		GUI.DrawTexture(new Rect(x, y, width, height), GetTexture(image));
	}

	public void DrawTexture(float x, float y, float width, float height, IMAGE_TYPE image, bool alphaBlend)
	{
		GUI.DrawTexture(new Rect(x, y, width, height), GetTexture(image), ScaleMode.StretchToFill, alphaBlend);
	}

	// an image button: the active image while it is held down; a click sound at soundTransform when one is given
	// (alphaBlend is the callers' drawing flag; the button's image is drawn as its content)
	public bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, bool alphaBlend = true, Transform soundTransform = null, string text = "")
	{
		IMAGE_TYPE image = (Input.GetMouseButton(0) && Contains(x, y, width, height)) ? active : normal;
		bool clicked = GUI.Button(new Rect(x, y, width, height), new GUIContent(text, GetTexture(image)), GUIStyle.none);
		if (clicked && soundTransform != null)
		{
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, soundTransform);
		}
		return clicked;
	}

	public bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, Transform soundTransform)
	{
		return Button(x, y, width, height, normal, active, true, soundTransform, "");
	}

	public bool Button(float x, float y, float width, float height, string text)
	{
		return GUI.Button(new Rect(x, y, width, height), text);
	}

	public bool Button(float x, float y, float width, float height, string text, GUIStyle style)
	{
		return GUI.Button(new Rect(x, y, width, height), text, style);
	}

	// a two-state button: shows the active image while on; a tap turns it over
	public bool ToggleButton(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, bool isOn)
	{
		return GUI.Toggle(new Rect(x, y, width, height), isOn, GetTexture(isOn ? active : normal), GUIStyle.none);
	}

	public void Label(float x, float y, float width, float height, string text)
	{
		Label(x, y, width, height, text, 0, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
	}

	public void Label(float x, float y, float width, float height, string text, int fontSize)
	{
		Label(x, y, width, height, text, fontSize, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
	}

	public void Label(float x, float y, float width, float height, string text, int fontSize, Color color)
	{
		Label(x, y, width, height, text, fontSize, color, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
	}

	public void Label(float x, float y, float width, float height, string text, int fontSize, Color color, TextAnchor anchor)
	{
		Label(x, y, width, height, text, fontSize, color, anchor, IMAGE_TYPE.MAX);
	}

	// a text, on an image unless the image is IMAGE_TYPE.MAX (none)
	public void Label(float x, float y, float width, float height, string text, int fontSize, Color color, TextAnchor anchor, IMAGE_TYPE image)
	{
		if (image != IMAGE_TYPE.MAX)
		{
			DrawTexture(x, y, width, height, image);
		}
		GUIStyle style = new GUIStyle(GUI.skin.label);
		style.fontSize = fontSize;
		style.alignment = anchor;
		style.wordWrap = true;
		style.normal.textColor = color;
		GUI.Label(new Rect(x, y, width, height), text, style);
	}

	// is the touch (mouse) inside this layout rect?
	public bool Contains(float x, float y, float width, float height)
	{
		Vector3 mouse = Input.mousePosition;
		Vector2 point = new Vector2(mouse.x * 960f / Screen.width, (Screen.height - mouse.y) * 640f / Screen.height);
		return new Rect(x, y, width, height).Contains(point);
	}

	public void BeginGroup(float x, float y, float width, float height, string text)
	{
		GUI.BeginGroup(new Rect(x, y, width, height), text);
	}

	public void EndGroup()
	{
		GUI.EndGroup();
	}
}
