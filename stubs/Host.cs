// Stand-in for the Unity player's loop, which cannot run here. It runs the scripts in the engine's
// order: Awake then OnEnable when an object becomes active, Start before a behaviour's first Update,
// then Update and OnGUI each frame, then the frame's Destroys and level load. Touches and keys are
// fed for the next frame; what the engine did is kept where the example and the tests read it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>URLs opened, Android activity calls, ads shown, and the last frame's GUI labels.</summary>
		public static readonly List<string> urls = new List<string>(), calls = new List<string>(), ads = new List<string>();
		public static readonly List<(string text, Rect position, int fontSize)> labels = new List<(string, Rect, int)>();
		public static bool quit;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static int levelToLoad = -1;
		static List<Touch> nextTouches = new List<Touch>();
		static List<KeyCode> nextKeys = new List<KeyCode>();

		/// <summary>Starts afresh: no objects, records, prefs or input, and the ad networks filled.</summary>
		public static void Reset()
		{
			objects.Clear();
			urls.Clear();
			calls.Clear();
			ads.Clear();
			labels.Clear();
			destroyQueue.Clear();
			nextTouches.Clear();
			nextKeys.Clear();
			Input.touches.Clear();
			Input.keys.Clear();
			quit = false;
			levelToLoad = -1;
			Application.loadedLevel = 0;
			PlayerPrefs.DeleteAll();
			Screen.width = 1280;
			Screen.height = 720;
			ChartboostSDK.Chartboost.cache.Clear();
			ChartboostSDK.Chartboost.noAd = false;
		}

		/// <summary>A touch for the next frame, in screen pixels.</summary>
		public static void Touch(TouchPhase phase, Vector2 position)
		{
			nextTouches.Add(new Touch { phase = phase, position = position });
		}

		/// <summary>A key pressed down in the next frame.</summary>
		public static void Key(KeyCode key)
		{
			nextKeys.Add(key);
		}

		public static void Frame(int count = 1, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < count; i++)
			{
				Time.deltaTime = deltaTime;
				Input.touches = nextTouches;
				Input.keys = nextKeys;
				nextTouches = new List<Touch>();
				nextKeys = new List<KeyCode>();
				if (Input.touches.Count > 0) Input.mouse = Input.touches[0].position;
				labels.Clear();
				MonoBehaviour[] all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
				foreach (MonoBehaviour b in all)
					if (b.live && !b.started)
					{
						b.started = true;
						Call(b, "Start");
					}
				foreach (MonoBehaviour b in all)
					if (b.live && b.started) Call(b, "Update");
				foreach (MonoBehaviour b in all)
					if (b.live && b.started) Call(b, "OnGUI");
				foreach (Object o in destroyQueue) Kill(o);
				destroyQueue.Clear();
				if (levelToLoad < 0) continue;
				foreach (GameObject o in objects.ToArray())
					if (o.transform.parent is null && !o.keepOnLoad) Kill(o);
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
			}
		}

		static void Kill(Object target)
		{
			foreach (GameObject o in objects.ToArray())
				if (ReferenceEquals(o, target) || o.IsUnder((GameObject)target))
				{
					o.destroyed = true;
					foreach (Component c in o.components) c.destroyed = true;
					objects.Remove(o);
				}
		}

		/// <summary>Gives Awake and OnEnable to the behaviours of this object and its children that became active.</summary>
		internal static void Refresh(GameObject root)
		{
			foreach (GameObject o in objects.ToArray())
				if (ReferenceEquals(o, root) || o.IsUnder(root))
					foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) Wake(b);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.gameObject.activeInHierarchy || !b.enabled)
			{
				b.live = false;
				return;
			}
			if (b.live) return;
			b.live = true;
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			Call(b, "OnEnable");
		}

		internal static void Call(Component c, string method)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
