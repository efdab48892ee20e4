// Stand-in for the Unity engine, which hosts these scripts in the game and is served by no registry:
// only the members that the scripts call, and what a host needs to drive them. Nothing is rendered or opened.
// Its state is static, as Unity's is.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Boo.Lang
{
	internal class Empty { }
}

namespace UnityScript.Lang
{
	internal class Empty { }
}

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies only name, tag, position and rotation, with no components; Unity clones the whole
		/// object with its components and adds "(Clone)" to the name.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes a GameObject from the scene at once and ignores a component; Unity destroys
		/// either kind after the current frame's updates.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Ignores a message that no component takes; Unity by default logs an error for that.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
				}
			}
		}

		/// <summary>
		/// Any tag works here; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return scene.Find(found => found.activeSelf && found.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(found => found.activeSelf && found.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public Vector3 localEulerAngles;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 angularVelocity;
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float motorTorque;

		public float brakeTorque;

		public float steerAngle;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUISkin : Object { }

	public class GUITexture : Component
	{
		public Texture texture;

		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0, 0); }
		}

		public static Vector2 up
		{
			get { return new Vector2(0, 1); }
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public static float Angle(Vector2 from, Vector2 to)
		{
			double lengths = Math.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			if (lengths == 0)
			{
				return 0;
			}
			return (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1, 1)) * 180 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion { }

	public struct Matrix4x4 { }

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center
		{
			get { return new Vector2(x + width / 2, y + height / 2); }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;
	}

	public class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public class Screen
	{
		public static int width;

		public static int height;
	}

	public class Time
	{
		public static float deltaTime;
	}

	public class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
		}
	}

	public class GUI
	{
		public static Matrix4x4 matrix;

		public static GUISkin skin;

		public static string label;

		public static Texture drawnTexture;

		public static bool Button(Rect position, string text)
		{
			return Array.Exists(Input.touches, touch => touch.phase == TouchPhase.Ended && position.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)));
		}

		public static void Label(Rect position, string text)
		{
			label = text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawnTexture = image;
		}
	}

	public class GUIUtility
	{
		/// <summary>
		/// Does nothing here; Unity rotates GUI.matrix.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public class Application
	{
		public static RuntimePlatform platform;

		public static string loadedLevelName;

		public static string openedURL;

		/// <summary>
		/// Only clears the scene and records the name; Unity loads the named level's objects.
		/// </summary>
		public static void LoadLevel(string name)
		{
			GameObject.scene.Clear();
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}

	public class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only; Unity saves them between runs.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
}
