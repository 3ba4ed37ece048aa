// Stand-in for the Unity engine: the host's part. It plays the player loop (Awake, Start, Update,
// coroutines, OnGUI), loads scenes from its scene list, takes clicks and keeps what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<MonoBehaviour> pending = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		static Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int? loadIndex;
		static string loadName;
		internal static double now;
		internal static int frameCount;
		internal static Rect? click;
		static List<Rect> nextClicks = new List<Rect>();
		internal static System.Random random = new System.Random(1);

		/// <summary>The texts that GUI.Label and GUI.Button drew in the last frame.</summary>
		public static List<string> Shown = new List<string>();
		/// <summary>The textures that GUI.DrawTexture drew in the last frame, with their rects.</summary>
		public static List<KeyValuePair<Rect, Texture>> Drawn = new List<KeyValuePair<Rect, Texture>>();
		/// <summary>Every Debug message, and each exception a script threw, as "Exception: ...".</summary>
		public static List<string> Log = new List<string>();

		public static void Reset()
		{
			objects.Clear(); behaviours.Clear(); pending.Clear(); coroutines.Clear(); loads.Clear(); scenes.Clear();
			loadIndex = null; loadName = null; now = 0; frameCount = 0; click = null; nextClicks.Clear();
			Shown.Clear(); Drawn.Clear(); Log.Clear();
			random = new System.Random(1);
			Time.timeScale = 1; Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.targetFrameRate = 0;
			QualitySettings.SetQualityLevel(0);
			AudioListener.volume = 1;
			GUI.skin = new GUISkin(); GUI.contentColor = Color.white;
			Language.SwitchLanguage("EN");
		}

		/// <summary>Adds a scene to the build's list: its index, its name and what builds its objects.</summary>
		public static void AddScene(int index, string name, Action build)
		{
			scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		/// <summary>A left click at a point of the screen (GUI coordinates, y from the top) in the next frame; several add up.</summary>
		public static void Click(float x, float y) { nextClicks.Add(new Rect(x, y, 0, 0)); }

		public static void Run(float seconds, float step = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame(step);
		}

		public static void Frame(float seconds = 0.02f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<Rect> clicks = nextClicks.ToList();
			nextClicks.Clear();
			click = clicks.Count > 0 ? clicks[0] : (Rect?)null;
			foreach (MonoBehaviour m in pending.ToList()) {
				pending.Remove(m);
				m.registered = true;
				if (!m.destroyed && !m.awake && m.gameObject.activeInHierarchy) Awake(m);
			}
			foreach (MonoBehaviour m in behaviours.ToList())
				if (Live(m) && !m.started) { m.started = true; Call(m, "Start"); }
			foreach (MonoBehaviour m in behaviours.ToList())
				if (Live(m) && m.started) Call(m, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (coroutines.Contains(c) && c.frame < frameCount && now >= c.until - 1e-5) Step(c);
			// As Unity, OnGUI runs once for each click of the frame; what the last run draws is shown.
			for (int i = 0; i < Math.Max(1, clicks.Count); i++) {
				if (i > 0) click = clicks[i];
				Shown.Clear();
				Drawn.Clear();
				foreach (MonoBehaviour m in behaviours.ToList())
					if (Live(m) && m.started) Call(m, "OnGUI");
			}
			click = null;
			AsyncOperation load = loads.FirstOrDefault(o => o.allowSceneActivation);
			if (load != null) loadIndex = load.level;
			if (loadIndex != null || loadName != null) LoadScene();
		}

		internal static void RequestLoad(int index, string name)
		{
			loadIndex = name == null ? index : (int?)null;
			loadName = name;
		}

		static void LoadScene()
		{
			int index = loadIndex ?? scenes.FirstOrDefault(s => s.Value.Key == loadName).Key;
			string name = loadName;
			loadIndex = null; loadName = null;
			if (name != null && !scenes.Any(s => s.Value.Key == name)) {
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it is not in the scene list");
				return;
			}
			foreach (GameObject o in objects.ToList()) if (!o.destroyed) o.DestroyTree();
			behaviours.Clear(); pending.Clear(); coroutines.Clear(); loads.Clear();
			scenes.TryGetValue(index, out KeyValuePair<string, Action> scene);
			Application.loadedLevel = index;
			Application.loadedLevelName = scene.Key ?? "";
			if (scene.Value != null) scene.Value();
		}

		internal static void Register(MonoBehaviour m)
		{
			pending.Add(m);
			behaviours.Add(m);
		}

		internal static void WakeUp(GameObject go)
		{
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
				if (m.registered && !m.awake && !m.destroyed && go.activeInHierarchy) Awake(m);
			foreach (Transform child in go.transform.children.ToList()) WakeUp(child.gameObject);
		}

		static bool Live(MonoBehaviour m) { return !m.destroyed && m.awake && m.enabled && m.gameObject.activeInHierarchy; }

		static void Awake(MonoBehaviour m)
		{
			m.awake = true;
			Call(m, "Awake");
		}

		static void Call(MonoBehaviour m, string name)
		{
			string key = m.GetType().FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			try { method.Invoke(m, null); }
			catch (TargetInvocationException e) { Log.Add("Exception: " + e.InnerException); }
		}

		internal static void Step(Coroutine c)
		{
			coroutines.Remove(c);
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Log.Add("Exception: " + e); more = false; }
			if (!more || !c.owner || !c.owner.gameObject.activeInHierarchy) return;
			c.frame = frameCount;
			c.until = c.routine.Current is WaitForSeconds w ? now + w.seconds : 0;
			coroutines.Add(c);
		}
	}
}
