// Stand-in for the Unity 4 engine (UnityEngine): objects, components, the frame loop, scenes,
// PlayerPrefs, Time, Screen, Random and Input. Only what the game's scripts and the host call;
// Engine is the host's side of it: scenes, frames and the input of one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A destroyed or missing Object tests false.</summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			return Instantiate(original, Source(original).transform.position, Quaternion.identity);
		}

		/// <summary>Clones the object that original is or sits on, with its children and components,
		/// into the scene, and returns the clone's part of original's type.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Source(original).Copy(null);
			clone.name = Source(original).name + "(Clone)";
			clone.transform.position = position;
			if (original is GameObject) return clone;
			return clone.GetComponent(original.GetType());
		}

		static GameObject Source(Object original) { return original as GameObject ?? ((Component)original).gameObject; }

		/// <summary>Destroys the object at the end of the frame, calling OnDestroy.</summary>
		public static void Destroy(Object obj) { Engine.toDestroy.Add((GameObject)obj); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

		/// <summary>The type is looked up by name in every loaded assembly.</summary>
		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			return Attach((Component)Activator.CreateInstance(type));
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }

		/// <summary>Itself first, then its children.</summary>
		public Component GetComponentInChildren(Type type)
		{
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
				if ((object)found == null) found = child.gameObject.GetComponentInChildren(type);
			return found;
		}

		internal IEnumerable<GameObject> Tree() { return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree())); }

		internal GameObject Copy(Transform parent)
		{
			GameObject go = new GameObject(name);
			go.tag = tag;
			go.transform.position = transform.position;
			go.transform.localScale = transform.localScale;
			go.transform.eulerAngles = transform.eulerAngles;
			go.transform.parent = parent;
			foreach (Component c in components)
				if (!(c is Transform)) go.Attach(c.Copy());
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(go.transform);
			return go;
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.SceneObjects().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public bool CompareTag(string tag) { return gameObject.tag == tag; }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>A copy with every field, for Instantiate.</summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		/// <summary>World position; the children move with it.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				// Only position follows the parent here, so changing localScale or eulerAngles
				// leaves the children as they are. In Unity, children turn and scale with their
				// parent.
				foreach (Transform child in children) child.position += delta;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null) value.children.Add(this);
			}
		}

		public Vector3 right
		{
			get
			{
				double a = eulerAngles.z * Math.PI / 180;
				return new Vector3((float)Math.Cos(a), (float)Math.Sin(a), 0);
			}
		}

		/// <summary>Turns around the axis through its own position; the angle is in radians.</summary>
		public void RotateAround(Vector3 axis, float angle) { eulerAngles += axis * (float)(angle * 180 / Math.PI); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<Routine> routines = new List<Routine>();
		public bool useGUILayout = true;

		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public float resumeAt;
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { steps = routine };
			if (Advance(r)) routines.Add(r);
		}

		public void StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.Method(GetType(), methodName);
			StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		/// <summary>Runs a step; null waits a frame, WaitForSeconds waits scaled time.</summary>
		static bool Advance(Routine r)
		{
			if (!r.steps.MoveNext()) return false;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = Engine.frameCount;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		internal void RunCoroutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame >= Engine.frameCount || Time.time < r.resumeAt) continue;
				bool more;
				try { more = Advance(r); }
				catch (Exception e) { Console.WriteLine(e); more = false; }
				if (!more) routines.Remove(r);
			}
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			copy.routines = new List<Routine>();
			return copy;
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	/// <summary>The host's side of the engine: scenes, frames and the input of one frame.</summary>
	public static class Engine
	{
		public static float frameStep = 1f / 30f;
		/// <summary>What the GUI drew in the last frame, a line a call.</summary>
		public static readonly List<string> lines = new List<string>();
		/// <summary>The text of the GUI button or grid texture pressed in this frame.</summary>
		public static string pressed;
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		public static bool quit;
		public static int frameCount;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int levelToLoad = -1;

		/// <summary>Clears every scene, object and time, for a new start in the same process.</summary>
		public static void Reset()
		{
			Unload();
			scenes.Clear();
			toDestroy.Clear();
			quit = false;
			levelToLoad = -1;
			frameCount = 0;
			Time.time = 0;
			Time.timeScale = 1;
		}

		public static void RegisterScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		/// <summary>Marks an object and its children as a template outside the scene.</summary>
		public static void MakePrefab(GameObject go) { foreach (GameObject g in go.Tree()) g.prefab = true; }

		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.prefab && !g.destroyed).ToArray(); }
		public static IEnumerable<T> Live<T>() { return SceneObjects().SelectMany(g => g.components.OfType<T>()).ToArray(); }

		/// <summary>One frame: Starts, FixedUpdate, physics, Update, coroutines, OnGUI, then the
		/// pending destroys and level loads.</summary>
		public static void Step()
		{
			frameCount++;
			Time.deltaTime = frameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			lines.Clear();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.started && b.enabled) { b.started = true; Send(b, "Start"); }
			// FixedUpdate and physics run once per frame with the frame's deltaTime, whereas Unity
			// runs them at a fixed step, from zero to several times per frame.
			Send("FixedUpdate");
			Physics.Step(Time.deltaTime);
			Send("Update");
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) b.RunCoroutines();
			// OnGUI is sent once per frame here, while Unity sends it once for each GUI event,
			// such as layout and repaint, so usually several times a frame.
			Send("OnGUI");
			EndFrame();
			keys.Clear();
			touches = new Touch[0];
			pressed = null;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.started && b.enabled) Send(b, message);
		}

		/// <summary>Destroys what is pending and, after a LoadLevel or Quit, unloads the scene.</summary>
		public static void EndFrame()
		{
			foreach (GameObject go in toDestroy.ToArray()) Remove(go);
			toDestroy.Clear();
			if (quit || levelToLoad >= 0)
			{
				Unload();
				if (!quit) Load(levelToLoad);
			}
			Application.isLoadingLevel = false;
		}

		public static void Load(int index)
		{
			levelToLoad = -1;
			Application.loadedLevel = index;
			scenes[index].Value();
		}

		static void Unload()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.prefab) Remove(go);
			objects.Clear();
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components)
			{
				Send(c, "OnDestroy");
				c.destroyed = true;
			}
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (Type t = type; m == null && t != null; t = t.BaseType) m = t.GetMethod(name, any, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a message by name, whatever its access; an exception is printed, as in Unity.</summary>
		internal static void Send(Component c, string message)
		{
			MethodInfo m = Method(c.GetType(), message);
			if (m == null) return;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
		}
	}

	public static class Application
	{
		static string dataPath;

		/// <summary>Set by the host; PlayerPrefs are read anew from there.</summary>
		public static string persistentDataPath { get { return dataPath; } set { dataPath = value; PlayerPrefs.values = null; } }
		public static int loadedLevel { get; internal set; }
		public static bool isLoadingLevel { get; internal set; }

		public static void LoadLevel(string name) { LoadLevel(Engine.SceneIndex(name)); }

		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
			isLoadingLevel = true;
		}

		public static void Quit() { Engine.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	/// <summary>Int values by key, kept in one plain file under persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;

		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (System.IO.File.Exists(File))
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							int eq = line.LastIndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			// Each SetInt writes the file at once, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save or the application quits.
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Time
	{
		/// <summary>The host's frame step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		/// <summary>
		/// Setting this changes nothing here; in Unity it decides when the device screen dims.
		/// </summary>
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Random
	{
		public static System.Random source = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }

		/// <summary>The maximum is included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * source.Next(0x1000001) / 0x1000000; }
	}

	/// <summary>
	/// Only three phases exist here; Unity also has Stationary and Canceled.
	/// </summary>
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>Set by the host for one frame.</summary>
	public static class Input
	{
		/// <summary>Screen pixels, origin bottom-left.</summary>
		public static Vector3 mousePosition;

		public static bool GetKeyDown(string name) { return Engine.keys.Contains(name); }
		/// <summary>
		/// Only Fire1 is known, and only through mouse 0, whereas Unity reads the buttons set up in
		/// its Input Manager.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && Engine.keys.Contains("mouse 0"); }
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch[] touches { get { return Engine.touches; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Draws nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
