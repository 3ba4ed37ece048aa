// Stand-in for the Unity engine: time, logs, saved prefs, level loading, input, the immediate-mode
// GUI, screen, quality and the components the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add("" + message); }
		public static void LogWarning(object message) { Host.Log.Add("Warning: " + message); }
		public static void LogError(object message) { Host.Log.Add("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in this in-memory table, which Host.Reset clears, unlike Unity, which
		/// keeps them on disk between runs.
		/// </summary>
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(int index) { Host.RequestLoad(index, null); }
		public static void LoadLevel(string name) { Host.RequestLoad(-1, name); }
		public static AsyncOperation LoadLevelAsync(int index)
		{
			var operation = new AsyncOperation { level = index };
			Host.loads.Add(operation);
			return operation;
		}
	}

	/// <summary>A level loading in the background: it holds at 0.9 until its activation is allowed.</summary>
	public class AsyncOperation
	{
		internal int level;
		public bool allowSceneActivation = true;
		/// <summary>
		/// Progress stays at 0.9 here, whereas Unity's climbs from 0 while the level loads.
		/// </summary>
		public float progress { get { return 0.9f; } }
	}

	public enum KeyCode { Mouse0 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && Host.click != null; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1920 by 1080 here, unlike Unity, which reports the real
		/// window.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum TextAnchor { MiddleCenter }
	public enum ScaleMode { StretchToFill }

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color contentColor = Color.white;
		public static void Label(Rect position, string text) { Host.Shown.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Host.Shown.Add(text); }
		/// <summary>True when this frame's click lies in the button.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Shown.Add(text);
			return Host.click is Rect c && position.Contains(c);
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Host.Drawn.Add(new KeyValuePair<Rect, Texture>(position, image));
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
		public Font font;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class Font : Object { }
	public class Texture : Object { }
	public class Material : Object { public Texture mainTexture; }
	public class AudioClip : Object { public float length { get; set; } }
	public class AnimationClip : Object { public float length { get; set; } }
	public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips = new AnimationClip[0]; }

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public RuntimeAnimatorController runtimeAnimatorController;
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool b) && b; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioSource : Behaviour
	{
		float level = 1;
		public AudioClip clip;
		/// <summary>
		/// Nothing here sets isPlaying back to false when the clip ends, unlike Unity.
		/// </summary>
		public bool isPlaying { get; private set; }
		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }
		public void Play()
		{
			if (enabled && gameObject.activeInHierarchy) isPlaying = true;
			else Debug.LogWarning("Can not play a disabled audio source");
		}
	}

	public class Camera : Behaviour { }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
	public class Rigidbody : Component { public bool isKinematic; }
	public class Renderer : Component { public Material material = new Material(); }
	public class TextMesh : Component { public string text = ""; }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
	public class Selectable : Behaviour { public bool interactable = true; }
	public class Button : Selectable { }
	public class Toggle : Selectable { }

	public class Image : Behaviour
	{
		float amount = 1;
		public float fillAmount { get { return amount; } set { amount = Mathf.Clamp01(value); } }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The files import this namespace; the game loads its levels through Application.</summary>
	public struct Scene { }
}
