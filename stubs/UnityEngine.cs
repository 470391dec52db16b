// Stand-in for the Unity engine: only the members that the shop scripts call, and what the example needs to drive them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		private static readonly List<GameObject> all = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public readonly string name;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
		}

		// The newest object of that name: each scene built anew hides the one before.
		public static GameObject Find(string name) {
			return all.FindLast(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			components.Add(component);
			return component;
		}

		public Collider collider {
			get { return (Collider)components.Find(c => c is Collider); }
		}

		/// <summary>
		/// Unlike Unity, which logs an error when no component has the method, this stub skips it
		/// silently.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
	}

	// Holds the screen rectangle that the orthographic camera sees it at.
	public class Collider : Component {
		public Rect rect;

		/// <summary>
		/// Ignores maxDistance and the ray's direction, unlike Unity's 3D cast: it is a hit when
		/// the ray origin lies inside rect.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			return rect.Contains(ray.origin);
		}
	}

	public class Camera {
		public static Camera main = new Camera();

		/// <summary>
		/// The origin is the screen point itself, not a world point as in Unity.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray { origin = position };
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) {
			return ints.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class GUI {
		public static void Label(Rect position, string text) {
		}

		/// <summary>
		/// Draws nothing and always returns false, unlike Unity's GUI.Button.
		/// </summary>
		public static bool Button(Rect position, string text) {
			return false;
		}
	}

	// Reaches the C# class of the Java class's name, and calls on its objects by reflection.
	public class AndroidJavaObject : IDisposable {
		protected readonly object target;

		internal AndroidJavaObject(object target) {
			this.target = target;
		}

		public void Call(string methodName, params object[] args) {
			Debug.Log("Android: " + methodName + "(" + string.Join(", ", args) + ")");
			MethodInfo method = target.GetType().GetMethod(methodName);
			if (method != null)
				method.Invoke(target, args);
		}

		public void Dispose() {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(Type.GetType(className)) {
		}

		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject(((Type)target).GetField(fieldName).GetValue(null));
		}
	}
}
