// Stands in for the Unity engine; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public static Object Instantiate (Object original)
	{
		GameObject source = ((Component)original).gameObject, copy = new GameObject (source.name);
		copy.components = source.components.ConvertAll (c => (Component)c.MemberwiseClone ());
		copy.components.ForEach (c => c.gameObject = copy);
		return copy.components [source.components.IndexOf ((Component)original)];
	}
}

public class GameObject
{
	public string name;
	public List<Component> components = new ();
	/// <summary>
	/// activeSelf is a writable field here; in Unity it is read-only and changed through SetActive.
	/// </summary>
	public bool activeSelf = true;

	public GameObject (string name)
	{
		this.name = name;
		AddComponent<Transform> ();
		Application.scene.Add (this);
	}

	public Transform transform => (Transform)components [0];

	public T AddComponent<T> () where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add (component);
		return component;
	}

	public void SetActive (bool value)
	{
		activeSelf = value;
		Console.WriteLine (name + (value ? " on" : " off"));
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () where T : Component => gameObject.components.Find (c => c is T) as T;
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
	public Transform parent;
	public Vector3 localPosition;
	public Vector3 localScale;
	public Vector3 position { get => parent == null ? localPosition : parent.position + localPosition; set => localPosition = value; }
}

public class SpriteRenderer : Component
{
	public Color color;
}

public class GUIText : Component
{
	string shown;
	public string text { get => shown; set => Console.WriteLine (shown = value); }
}

public class TextAsset
{
	public string text;
}

public struct Vector3
{
	public float x, y, z;

	public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

	/// <summary>
	/// Only t above 1 is clamped here, so a negative t extrapolates; Unity clamps t between 0 and
	/// 1.
	/// </summary>
	public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => t > 1 ? b : new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public struct Color
{
	public float r, g, b;

	public Color (float r, float g, float b) => (this.r, this.g, this.b) = (r, g, b);
}

public static class Mathf
{
	public static float Log (float f) => (float)Math.Log (f);
}

public static class Time
{
	public static float deltaTime;
}

public enum KeyCode { Space }

public static class Input
{
	public static int touchCount;
	internal static string line;
	public static bool GetKeyDown (KeyCode key) => line == "space";
	public static bool GetMouseButtonDown (int button) => button == 0 && line.StartsWith ("click");
}

public static class Application
{
	public static List<GameObject> scene = new ();
	public static Action[] levels;
	static HashSet<Component> started = new ();

	public static void LoadLevel (int level)
	{
		scene.Clear ();
		levels [level] ();
	}

	public static void Step (float deltaTime, string line)
	{
		Time.deltaTime = deltaTime;
		Input.line = line;
		foreach (GameObject o in scene.ToArray ())
			foreach (Component c in o.components)
				if (o.activeSelf) {
					if (started.Add (c))
						Call (c, "Start");
					Call (c, "Update");
				}
		scene.Find (o => Input.line == "click " + o.name)?.components.ForEach (c => Call (c, "OnMouseDown"));
	}

	/// <summary>
	/// Only non-public instance methods are found here, so a public Start or Update is skipped,
	/// unlike Unity, which calls both.
	/// </summary>
	static void Call (Component target, string method) => target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (target, null);
}
