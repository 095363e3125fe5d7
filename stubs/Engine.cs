// Stand-in for the Unity engine, which these machines lack: objects, components, scenes and the
// frame loop, with only the members that the game's scripts and the player call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a GameObject can be copied here, as the cast throws for any other original, unlike
		/// Unity, which also clones a component along with its object; the components are shallow
		/// clones whose fields are redirected only when they point at the source, its transform or
		/// its components.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			Dictionary<object, object> map = new Dictionary<object, object>();
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour) ((MonoBehaviour)k).started = false;
				copy.components.Add(k);
				map[c] = k;
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component k in copy.components)
			{
				if (k is Renderer) ((Renderer)k).list = new List<Material>(((Renderer)k).list);
				for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(k);
						if (v != null && map.ContainsKey(v)) f.SetValue(k, map[v]);
					}
			}
			foreach (Component k in copy.components)
				if (k is MonoBehaviour) Host.Call(k, "Awake");
			return copy;
		}

		/// <summary>
		/// A component passed here throws on the cast, unlike Unity, which removes just that
		/// component from its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Host.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// Unity's serialisation leaves no public string of a scene's component null.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.scene)
				if (g.active && g.name == name) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Renderer : Component
	{
		internal List<Material> list = new List<Material>();
		public Material[] materials { get { return list.ToArray(); } set { list = new List<Material>(value); } }
		public Material[] sharedMaterials { get { return list.ToArray(); } }
		/// <summary>
		/// Reading material returns the very object in sharedMaterials, unlike Unity, which first
		/// gives the renderer its own copy.
		/// </summary>
		public Material material { get { return list[0]; } set { list[0] = value; } }
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class TextMesh : Component
	{
		public string text;
		public int fontSize;
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size;
	}

	public class Camera : Component
	{
		public float orthographicSize;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.scene)
					if (g.active && g.tag == "MainCamera") return g.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>
		/// Every camera casts here as an orthographic one does, parallel rays from the point's
		/// offset on the camera's plane, whereas Unity casts from the camera through the point
		/// unless the camera is orthographic.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Quaternion r = transform.rotation;
			Vector3 origin = transform.position + r * new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(origin, r * new Vector3(0, 0, 1));
		}
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
	}

	public static class Application
	{
		internal static int loading = -1;
		public static string persistentDataPath;
		public static string loadedLevelName;
		public static bool isLoadingLevel { get { return loading >= 0; } }

		public static void LoadLevel(int index)
		{
			loading = index;
			Host.loadCalledIn = Host.frame;
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}

	public static class QualitySettings
	{
		static int level;

		/// <summary>
		/// applyExpensiveChanges is ignored and no setting changes; only the index is kept, unlike
		/// Unity, which applies that quality level.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int seed
		{
			set { random = new System.Random(value); }
		}

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	/// <summary>
	/// The host's side of the engine: the levels it registers, the frames it runs, the input it
	/// feeds and what the last frame drew.
	/// </summary>
	public static class Host
	{
		static Dictionary<int, KeyValuePair<string, Action>> levels = new Dictionary<int, KeyValuePair<string, Action>>();
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static int frame;
		internal static int loadCalledIn;
		public static bool quit;
		public static List<string> drawn = new List<string>();

		public static IList<GameObject> objects { get { return scene; } }

		public static void Start(int width, int height, string dataPath)
		{
			Screen.width = width;
			Screen.height = height;
			Application.persistentDataPath = dataPath;
			quit = false;
			drawn.Clear();
		}

		public static void AddLevel(int index, string name, Action build)
		{
			levels[index] = new KeyValuePair<string, Action>(name, build);
		}

		public static void Open(int index)
		{
			Application.loading = -1;
			scene = new List<GameObject>();
			Application.loadedLevelName = levels[index].Key;
			levels[index].Value();
			foreach (MonoBehaviour b in Behaviours()) Call(b, "Awake");
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject g in scene)
				foreach (Component c in g.components)
					if (c is MonoBehaviour && g.active) behaviours.Add((MonoBehaviour)c);
			return behaviours;
		}

		/// <summary>Runs one frame with the input given; mouse is a point from the bottom-left.</summary>
		public static void Frame(Vector3 mouse, string key, Touch[] touches)
		{
			Input.mousePosition = mouse;
			Input.key = key;
			Input.touches = touches;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in behaviours) Call(b, "Update");
			GUI.skin = null;
			GUI.repaint = false;
			foreach (MonoBehaviour b in behaviours) Call(b, "OnGUI");
			GUI.skin = null;
			GUI.repaint = true;
			drawn.Clear();
			foreach (MonoBehaviour b in behaviours) Call(b, "OnGUI");
			foreach (GameObject g in destroyed) scene.Remove(g);
			destroyed.Clear();
			if (Application.isLoadingLevel && loadCalledIn < frame) Open(Application.loading);
			frame++;
		}

		internal static void Call(Component c, string message)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
