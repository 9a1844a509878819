using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset host and the scripts' first static values, with a camera and an
/// inactive root to build a scene under, then feeds touches at world positions.
/// </summary>
public abstract class Scene
{
	/// <summary>The scripts' static fields as they first were.</summary>
	static readonly (FieldInfo field, object value)[] firstValues = typeof(AppController).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Select(f => (f, Copy(f.GetValue(null)))).ToArray();

	protected GameObject root;

	protected Scene()
	{
		Host.Reset();
		foreach ((FieldInfo field, object value) in firstValues) field.SetValue(null, Copy(value));
		NewScene();
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value;
	}

	/// <summary>A new inactive root holding a camera centred on the origin, 10 units high at 16:9.</summary>
	protected void NewScene()
	{
		root = new GameObject("root");
		root.SetActive(false);
		GameObject eye = new GameObject("Main Camera");
		eye.transform.parent = root.transform;
		eye.transform.position = new Vector3(0f, 0f, -10f);
		eye.AddComponent<Camera>();
	}

	/// <summary>Activates the scene (Awake, OnEnable) and runs its first frame (Start, Update).</summary>
	protected void Run()
	{
		root.SetActive(true);
		Host.Frame();
	}

	/// <summary>An object under the root (or parent) at (x, y) with a 1x1 box collider, a sprite, an animator and an audio source.</summary>
	protected GameObject Obj(float x = 20f, float y = 20f, GameObject parent = null, string name = "o")
	{
		GameObject o = new GameObject(name);
		o.transform.parent = (parent ?? root).transform;
		o.transform.position = new Vector3(x, y, 0f);
		o.AddComponent<BoxCollider2D>();
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<Animator>();
		o.AddComponent<AudioSource>();
		return o;
	}

	protected T Obj<T>(float x = 20f, float y = 20f, GameObject parent = null, string name = "o") where T : Component, new()
	{
		return Obj(x, y, parent, name).AddComponent<T>();
	}

	/// <summary>Objects under the root, the first of them active.</summary>
	protected GameObject[] Objs(int count, int active = 0)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++) (objects[i] = Obj()).SetActive(i < active);
		return objects;
	}

	/// <summary>The indices of the active objects.</summary>
	protected static int[] Shown(GameObject[] objects)
	{
		return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
	}

	/// <summary>Runs one frame with touch 0 at this world point.</summary>
	protected static void Touch(TouchPhase phase, float x, float y)
	{
		Host.Touch(phase, Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f)));
		Host.Frame();
	}

	protected static void Touch(TouchPhase phase, GameObject at)
	{
		Touch(phase, at.transform.position.x, at.transform.position.y);
	}

	protected static void Tap(GameObject o)
	{
		Touch(TouchPhase.Began, o);
		Touch(TouchPhase.Ended, o);
	}

	/// <summary>A touch that begins on the first object, moves over the others, and ends on the last.</summary>
	protected static void Drag(params GameObject[] path)
	{
		Touch(TouchPhase.Began, path[0]);
		foreach (GameObject o in path.Skip(1)) Touch(TouchPhase.Moved, o);
		Touch(TouchPhase.Ended, path[path.Length - 1]);
	}

	/// <summary>Runs frames for this many seconds.</summary>
	protected static void Wait(float seconds)
	{
		Host.Frame((int)(seconds * 30f) + 1);
	}

	/// <summary>A frame on, the task's slot is set, its taskComplete object shows, and after about three seconds its parent goes.</summary>
	protected void AssertCloses(int taskNo, GameObject taskComplete)
	{
		Host.Frame();
		Assert.True(TaskLoading.isThisTaskComplete[taskNo]);
		Assert.True(taskComplete.activeSelf);
		Wait(2.8f);
		Assert.True(root);
		Wait(0.4f);
		Assert.False(root);
		Assert.False(AppController.isTaskOpen);
	}
}
