// Stand-in for the Unity engine's old scripting API (UnityEngine): the engine cannot run here, so
// this holds only the members the game's scripts call, doing their work from the input. Host.cs
// plays the engine's loop. The Android activity and the analytics behind it are not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Destroyed at the end of the frame, with its children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Host.destroyQueue.Add(obj);
		}

		/// <summary>
		/// A component passed here fails the cast and throws, unlike Unity, which keeps the
		/// component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keepOnLoad = true;
		}

		public static implicit operator bool(Object obj)
		{
			return obj is object && !obj.destroyed;
		}

		/// <summary>A destroyed object equals null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			return a ? ReferenceEquals(a, b) : !b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool IsUnder(GameObject ancestor)
		{
			for (Transform t = transform.parent; t is object; t = t.parent)
				if (ReferenceEquals(t.gameObject, ancestor)) return true;
			return false;
		}

		public void SetActive(bool value)
		{
			// Turning an object off calls no OnDisable here, unlike Unity; the behaviour only
			// stops getting Start, Update and OnGUI.
			activeSelf = value;
			Host.Refresh(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found) return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Host.Wake(b);
			return c;
		}

		public static GameObject Find(string name)
		{
			// The name is matched whole, so a "/" path is not followed as Unity does.
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Calls the named method, private too, on each component: how animation events fire.</summary>
		public void SendMessage(string methodName)
		{
			// A method no component has is skipped silently, while Unity by default logs an error
			// when nothing receives the message.
			foreach (Component c in components.ToArray()) Host.Call(c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: setting it calls neither OnEnable nor OnDisable, as Unity would.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Positions are world positions; the parent serves activation and Destroy only.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		public override Bounds bounds
		{
			get { return new Bounds(new Vector3(transform.position.x, transform.position.y, 0f), new Vector3(size.x, size.y, 0f)); }
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Intersects(Bounds other)
		{
			return Math.Abs(center.x - other.center.x) * 2f <= size.x + other.size.x
				&& Math.Abs(center.y - other.center.y) * 2f <= size.y + other.size.y
				&& Math.Abs(center.z - other.center.z) * 2f <= size.z + other.size.z;
		}

		public bool Contains(Vector3 point)
		{
			return Intersects(new Bounds(point, new Vector3(0f, 0f, 0f)));
		}
	}

	public static class Physics2D
	{
		/// <summary>The enabled collider of an active object holding the point, nearest the camera (smallest z).</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			Collider2D hit = null;
			foreach (GameObject o in Host.objects)
				foreach (Collider2D c in o.components.OfType<Collider2D>())
					if (o.activeInHierarchy && c.enabled && c.bounds.Contains(point) && (hit == null || c.transform.position.z < hit.transform.position.z))
						hit = c;
			return hit;
		}
	}

	/// <summary>Keeps its parameters; a trigger stays set, as no state machine consumes it.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public float speed = 1f;

		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			return parameters.TryGetValue(name, out bool value) && value;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, whatever the clip, while in Unity it turns false when a
		/// non-looping clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	/// <summary>An orthographic camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		float fixedAspect;

		/// <summary>The screen's width over height until set.</summary>
		public float aspect
		{
			get { return fixedAspect > 0f ? fixedAspect : (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public static Camera main
		{
			// Any enabled camera on an active object counts here, the first in creation order,
			// while Unity requires the "MainCamera" tag.
			get { return Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
				eye.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(((position.x - eye.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
				((position.y - eye.y) / (2f * orthographicSize) + 0.5f) * Screen.height, position.z - eye.z);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Holds the frame's touches and keys, which the host feeds.</summary>
	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static Vector3 mouse;

		public static int touchCount { get { return touches.Count; } }

		/// <summary>Follows touch 0 and stays where it last was.</summary>
		public static Vector3 mousePosition { get { return mouse; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Host.levelToLoad = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.urls.Add(url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key)
		{
			return ints.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Writable fields here so tests can set a screen size; in Unity these are read-only.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Min(Math.Max(value, min), max);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.labels.Add((text, position, style.fontSize));
		}
	}

	public class HideInInspector : Attribute { }

	/// <summary>The Android activity: it keeps each call it receives, method and arguments, in Host.calls.</summary>
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args)
		{
			Host.calls.Add(methodName + "(" + string.Join(",", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }

		public T GetStatic<T>(string fieldName)
		{
			// The field name is ignored and a fresh recorder is returned, where Unity reads the
			// Java static field.
			return (T)(object)new AndroidJavaObject();
		}
	}
}
