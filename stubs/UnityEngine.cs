// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game scripts
// call, plus the scene list, components and coroutines the example host needs to run frames.
// Nothing is rendered: GUI keeps what a frame drew.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A new object in the scene, with the original's name and tag, placed at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			return copy;
		}

		/// <summary>Takes the object out of the scene at once; the delay is not waited for.</summary>
		public static void Destroy(Object obj, float t) => GameObject.scene.Remove((GameObject)obj);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Coroutines past their first yield; the host resumes each one step a frame.</summary>
		public static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		/// <summary>The loaded scene's objects in the order they were made; the host clears it to load anew.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
		public static GameObject FindWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localPosition;
	}

	public struct Vector2
	{
		public float x, y;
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

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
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

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class GUI
	{
		/// <summary>What OnGUI drew this frame: each item's screen rectangle, clipped to its groups.</summary>
		public static readonly List<KeyValuePair<Rect, object>> drawn = new List<KeyValuePair<Rect, object>>();
		static readonly Stack<Rect> groups = new Stack<Rect>();

		public static void BeginGroup(Rect position) => groups.Push(Clip(position));
		public static void EndGroup() => groups.Pop();
		public static void Box(Rect position, Texture image, GUIStyle style) => drawn.Add(new KeyValuePair<Rect, object>(Clip(position), image));
		public static void Label(Rect position, string text) => drawn.Add(new KeyValuePair<Rect, object>(Clip(position), text));

		static Rect Clip(Rect r)
		{
			if (groups.Count == 0)
				return r;
			var g = groups.Peek();
			return new Rect(g.x + r.x, g.y + r.y, Math.Min(r.width, g.width - r.x), Math.Min(r.height, g.height - r.y));
		}
	}

	public class GUIStyle { }

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
