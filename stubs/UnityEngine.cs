// A plain stand-in of the Unity engine, which is not rebuilt: only what src/ and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target + current * -1;
			float m = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (m <= maxDistanceDelta)
				return target;
			return current + d * (maxDistanceDelta / m);
		}
	}

	public class Object
	{
		public bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string tag)
		{
			this.tag = tag;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		// Calls the method on each script of the object, private ones too, as the engine calls Start, Update and contacts.
		public void SendMessage(string name, object value)
		{
			foreach (Component c in components)
			{
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if (m != null)
					m.Invoke(c, value == null ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Objects here have no children.
		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 right = new Vector3(1, 0, 0);
		public Vector3 up = new Vector3(0, 1, 0);
	}

	public class RectTransform : Transform {}
	public class MonoBehaviour : Component {}
	public class Collider2D : Component {}

	public class SpriteRenderer : Component
	{
		public bool flipX;
	}

	public class Animator : Component
	{
		public string state;

		public void Play(string name)
		{
			state = name;
		}
	}

	public enum ForceMode2D { Impulse }

	// No physics step is simulated: an impulse only adds to velocity.
	public class Rigidbody2D : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode2D mode)
		{
			velocity = velocity + force;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return 0.1f * timeScale; }
		}
	}

	// The host sets the buttons held this frame, each with its axis value; a held button counts as pressed.
	public static class Input
	{
		public static Dictionary<string, float> held = new Dictionary<string, float>();

		public static bool GetButton(string name)
		{
			return held.ContainsKey(name);
		}

		public static bool GetButtonDown(string name)
		{
			return held.ContainsKey(name);
		}

		public static float GetAxis(string name)
		{
			float value;
			held.TryGetValue(name, out value);
			return value;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component {}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		// Given by the host: the build's scene names, and what builds a scene's objects.
		public static string[] scenes;
		public static Action<Scene> build;
		static Scene active;

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			active = new Scene { buildIndex = sceneBuildIndex, name = scenes[sceneBuildIndex] };
			build(active);
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(Array.IndexOf(scenes, sceneName));
		}
	}
}
