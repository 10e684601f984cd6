// Stand-in for the Unity engine (not rebuilt): only the members that the game's scripts call,
// plus the few that the host (example/) needs to build a scene and run its frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LitJson;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// A prefab loaded through Resources builds a fresh copy of itself.
		public static Object Instantiate(Object original) => original is Prefab p ? p.build() : original;

		public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);

		// There is only one scene, so nothing is unloaded.
		public static void DontDestroyOnLoad(Object target) { }
	}

	class Prefab : Object
	{
		public Func<GameObject> build;
	}

	public class GameObject : Object
	{
		// Every object of the scene, in creation order.
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<RectTransform>();
			scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 position { get; set; }
		public Transform parent { get; private set; }
		public void SetParent(Transform p) => parent = p;
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
		public Vector2 anchoredPosition { get; set; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		bool started;

		internal void Call(string method)
		{
			try
			{
				GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				// Unity logs what a script throws and goes on with the frame.
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		// The host runs one frame: Start once before a behaviour's first Update, then every Update.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			MonoBehaviour[] live = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in live.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in live)
				b.Call("Update");
			Input.down = false;
		}
	}

	public class Canvas : Behaviour { }

	public record struct Vector2(float x, float y)
	{
		public static Vector2 one => new Vector2(1, 1);
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 zero => new Vector3(0, 0, 0);
	}

	public record struct Color(float r, float g, float b, float a);

	public record struct Rect(float x, float y, float width, float height);

	public class Sprite : Object
	{
		public Rect rect { get; internal set; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public void Play() => Debug.Log("♪ " + clip.name);
	}

	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Animator : Behaviour
	{
		// The state machine's behaviours, as the scene gives them.
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool GetBool(string name) => bools.GetValueOrDefault(name);

		// A bool set true takes the transition into the state.
		public void SetBool(string name, bool value)
		{
			bools[name] = value;
			if (value)
				foreach (StateMachineBehaviour b in behaviours)
					b.OnStateEnter(this, new AnimatorStateInfo(), 0);
		}
	}

	public static class Resources
	{
		// The prefabs that the host registers, by path.
		public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

		// Files under Resources/ beside the program; null when none is there.
		public static Object Load(string path)
		{
			if (prefabs.TryGetValue(path, out Func<GameObject> build))
				return new Prefab { name = path, build = build };
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".json"))
				return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".json") };
			if (!File.Exists(file + ".png"))
				return null;
			// A PNG's width and height stand big-endian at bytes 16 and 20.
			byte[] png = File.ReadAllBytes(file + ".png");
			int Int(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
			return new Sprite { name = Path.GetFileName(path), rect = new Rect(0, 0, Int(16), Int(20)) };
		}

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		static PlayerPrefs()
		{
			if (!File.Exists(file))
				return;
			JsonData saved = JsonMapper.ToObject(File.ReadAllText(file));
			foreach (string key in saved.Keys)
				prefs[key] = saved[key].IsString ? (string)saved[key] : (int)saved[key];
		}

		public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int i ? i : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
		public static void Save() => File.WriteAllText(file, JsonMapper.ToJson(prefs));
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition { get; private set; }

		// The host delivers a tap, which lasts for the next frame.
		public static void Tap(Vector3 at)
		{
			mousePosition = at;
			down = true;
		}

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
	}

	public static class Debug
	{
#if DEBUG
		public static bool isDebugBuild => true;
#else
		public static bool isDebugBuild => false;
#endif
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int seed { set { random = new System.Random(value); } }
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
