// Stand-in for the Unity engine: the members the game calls. Application.scenes and Frame are the host's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Includes inactive objects, unlike Unity, which skips them.
		/// </summary>
		public static Object FindObjectOfType(Type type) { return GameObject.live.SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType); }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
			transform = AddComponent<Transform>();
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return live.FirstOrDefault(go => go.name == name); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A message with no receiver is silently dropped, unlike Unity, which by default logs an
		/// error.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				for (Type type = component.GetType(); type != null; type = type.BaseType)
				{
					MethodInfo info = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					if (info != null)
					{
						info.Invoke(component, info.GetParameters().Length == 0 ? null : new[] { value });
						break;
					}
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		/// <summary>
		/// Starts at zero, unlike Unity, whose new transforms have scale one.
		/// </summary>
		public Vector3 localScale;
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }
	public class Texture : Object { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		/// <summary>
		/// Prints plain numbers like (0, 286, 0), unlike Unity, which uses fixed decimals.
		/// </summary>
		public override string ToString() { return FormattableString.Invariant($"({x}, {y}, {z})"); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) { return key == pressed; }
	}

	public static class Resources
	{
		/// <summary>
		/// Any path gives a new Texture named after it, unlike Unity, which returns null for a
		/// missing asset.
		/// </summary>
		public static Object Load(string path) { return new Texture { name = path }; }
	}

	public static class Application
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevelName;
		public static bool quit;
		static string pending;

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quit = true;
		}

		public static void LoadLevelAsync(string name) { pending = name; }

		public static void LoadLevel(string name)
		{
			GameObject.live.ForEach(go => go.SendMessage("OnDestroy"));
			GameObject.live.Clear();
			loadedLevelName = name;
			if (scenes.ContainsKey(name))
			{
				scenes[name]();
			}
			GameObject.live.ToList().ForEach(go => go.SendMessage("Start"));
		}

		/// <summary>One frame with that key pressed; answers whether a scene waits for the next one.</summary>
		public static bool Frame(KeyCode key = KeyCode.None)
		{
			if (pending != null)
			{
				string name = pending;
				pending = null;
				LoadLevel(name);
			}
			Input.pressed = key;
			foreach (GameObject go in GameObject.live.ToList().Where(go => go.active && GameObject.live.Contains(go)))
			{
				go.SendMessage("Update");
			}
			Input.pressed = KeyCode.None;
			return pending != null;
		}
	}
}
