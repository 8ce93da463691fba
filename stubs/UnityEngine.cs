// Stand-in for Unity: what src/ calls and what example/ needs to do the host's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 right = new Vector3(1, 0, 0), forward = new Vector3(0, 0, 1), zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => (float) Math.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override string ToString() => string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public enum KeyCode { Mouse0 }

	public static class Input {
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int minimum, int maximum) => random.Next(minimum, maximum);
		public static float Range(float minimum, float maximum) => minimum + (maximum - minimum) * random.Next() / (float) (int.MaxValue - 1);
	}

	public class Transform {
		public Vector3 localPosition;
	}

	public class GameObject {
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class MonoBehaviour : Component {
		public List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>
		/// Unlike Unity, the stub never steps the coroutine after its first MoveNext; the host must
		/// advance the list.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add(routine); }
	}

	public class Collider : Component { }

	/// <summary>
	/// Unlike Unity's agent, this one never moves its object; the fields only store values.
	/// </summary>
	public class NavMeshAgent : Component {
		public Vector3 velocity, destination;
		public float speed;
		public bool updateRotation;
	}

	public class Animator : Component {
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
	}

	public class Camera : Component {
		/// <summary>
		/// Unity returns null when no camera is tagged MainCamera, while this stub throws.
		/// </summary>
		public static Camera main => (Camera) GameObject.scene.Find(o => o.tag == "MainCamera").GetComponent(typeof(Camera));

		/// <summary>
		/// Unity builds the ray from the camera's projection, but this stub maps pixels linearly
		/// and always points the ray straight down.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = transform.localPosition + new Vector3(point.x - 300, 0, point.y - 300) * 0.02f, direction = new Vector3(0, -1, 0) };
	}
}
