// Stand-in for the Unity engine, which is not on these machines: only the members the project
// calls, plus Engine, the engine's loop and scene loading that the example and the tests drive.
// No scene content, renderer, sound device or touch screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, persistent;

		// True while alive, false once destroyed, as the engine's objects test.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t)
		{
			if (o == null) return;
			if (t > 0) { Engine.destroys.Add(new Engine.Timed { target = o, left = t }); return; }
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			foreach (Component c in o == g ? g.components.ToArray() : new[] { (Component)o })
			{
				c.destroyed = true;
				g.components.Remove(c);
				Engine.Call(c, "OnDisable");
			}
			if (o == g) { g.destroyed = true; Engine.objects.Remove(g); }
		}
		public static void DestroyObject(Object o) { Destroy(o); }
		public static void DontDestroyOnLoad(Object o) { (o as GameObject ?? ((Component)o).gameObject).persistent = true; }
	}

	public class GameObject : Object
	{
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake");
			Engine.Call(c, "OnEnable");
			return c;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the named method, private ones too, on each component: how NGUI delivers a tap.
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName);
		}
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Timed { target = this, routine = routine }); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }
		public void StartCoroutine(string methodName, object value) { StartCoroutine((IEnumerator)Engine.Call(this, methodName, value)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// The scene itself is engine data: the engine unloads the old one at the end of the frame
		// and the host builds the new one's objects.
		public static void LoadLevel(string name) { loadedLevelName = Engine.levelToLoad = name; Debug.Log("LoadLevel " + name); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> stored = new Dictionary<string, int>();
		public static bool HasKey(string key) { return stored.ContainsKey(key); }
		public static int GetInt(string key) { return stored.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { stored[key] = value; }
		public static void DeleteAll() { stored.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen
	{
		public static int width;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
	}

	public class Material
	{
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>(), offsets = new Dictionary<string, Vector2>();
		public void SetTextureScale(string property, Vector2 scale) { scales[property] = scale; }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public Vector2 GetTextureOffset(string property) { return offsets[property]; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) { return key == pressed; }
	}

	/// <summary>The engine's part, run by the host: frames, coroutines, delayed work and scene loads.</summary>
	public static class Engine
	{
		internal class Timed { public Object target; public IEnumerator routine; public float left; }
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timed> routines = new List<Timed>(), destroys = new List<Timed>();
		internal static string levelToLoad;
		static List<KeyValuePair<int, Action>> later = new List<KeyValuePair<int, Action>>();
		static int frame;

		/// <summary>Builds a loaded scene's objects; set by the host.</summary>
		public static Action<string> SceneLoader;
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/// <summary>A plug-in's answer, delivered at the start of the frame after next: its own screen is up for a frame.</summary>
		public static void Later(Action answer) { later.Add(new KeyValuePair<int, Action>(frame + 2, answer)); }
		/// <summary>The key is down for the next frame only (Escape is the phone's back key).</summary>
		public static void Press(KeyCode key) { Input.pressed = key; }

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			// What was waiting before this frame counts down by its time.
			Timed[] waiting = routines.ToArray(), dying = destroys.ToArray();
			frame++;
			foreach (KeyValuePair<int, Action> answer in later.Where(a => a.Key <= frame).ToArray())
			{
				later.Remove(answer);
				answer.Value();
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToArray())
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours().ToArray())
				if (b) Call(b, "Update");
			Input.pressed = KeyCode.None;
			// A wait of scaled time never ends at time scale 0; yield return null resumes next frame.
			foreach (Timed r in waiting)
			{
				routines.Remove(r);
				if (r.target && (r.left -= Time.deltaTime) > 1e-4f) routines.Add(r);
				else if (r.target) Resume(r);
			}
			foreach (Timed d in dying)
				if ((d.left -= Time.deltaTime) <= 1e-4f) { destroys.Remove(d); Object.Destroy(d.target); }
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject g in objects.Where(g => !g.persistent).ToArray())
					Object.Destroy(g);
				SceneLoader(level);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>();
		}

		internal static void Resume(Timed r)
		{
			if (!r.routine.MoveNext()) return;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.left = wait == null ? 0 : wait.seconds;
			routines.Add(r);
		}

		internal static object Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { return m == null ? null : m.Invoke(target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}
	}
}
