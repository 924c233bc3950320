// Stand-in for the Unity engine: a plain host that lets the scripts of src/ run, with only the
// members that they call. Engine.Frame, the player loop, is the one member that is not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// Takes effect at the end of the frame.
		public static void Destroy(GameObject obj) => GameObject.doomed.Add(obj);
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>(), doomed = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; }

		// Starts inactive, so that the host sets its fields before OnEnable runs.
		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// A destroyed object stays inactive.
		public void SetActive(bool value) {
			if (activeSelf == value || !scene.Contains(this)) return;
			activeSelf = value;
			foreach (Component component in components.ToArray()) component.Activate(value);
		}

		public void BroadcastMessage(string methodName) {
			bool received = false;
			foreach (Component component in components.ToArray()) received |= component.Send(methodName);
			if (!received) Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Collider collider => gameObject.GetComponent<Collider>();
		public void BroadcastMessage(string methodName) => gameObject.BroadcastMessage(methodName);
		internal virtual void Activate(bool value) { }

		// Finds a message by name, private ones too.
		internal bool Send(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(this, null);
			return method != null;
		}
	}

	public class MonoBehaviour : Component {
		readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();
		bool started;

		// Runs to the first yield at once.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal override void Activate(bool value) {
			if (!value) routines.Clear();
			Send(value ? "OnEnable" : "OnDisable");
		}

		internal void Tick() {
			if (!started) Send("Start");
			started = true;
			Send("Update");
		}

		internal void ResumeDue() {
			foreach (var entry in routines.ToArray()) {
				if (entry.due <= Time.time && routines.Remove(entry)) StartCoroutine(entry.routine);
			}
		}
	}

	public class AudioSource : Component {
		public bool enabled = true;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying |= enabled && gameObject.activeSelf;
		public void Pause() => isPlaying = false;
		internal override void Activate(bool value) => isPlaying &= value;
	}

	// A rectangle on the screen, at a depth from the camera.
	public class Collider : Component {
		public Vector2 min, max;
		public float depth;
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type) { }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	// The ray from a screen point is the point itself.
	public class Camera {
		public static readonly Camera main = new Camera();
		public Vector2 ScreenPointToRay(Vector2 position) => position;
	}

	public static class Physics {
		// The nearest collider of an active object under the point.
		public static bool Raycast(Vector2 p, out RaycastHit hit) {
			hit.collider = GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Collider>())
				.Where(c => c != null && p.x >= c.min.x && p.x <= c.max.x && p.y >= c.min.y && p.y <= c.max.y)
				.OrderBy(c => c.depth).FirstOrDefault();
			return hit.collider != null;
		}
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		// There are no scene files: every object of the level being left is destroyed.
		public static void LoadLevel(int index) {
			Debug.Log("LoadLevel " + index);
			loadedLevel = index;
			GameObject.doomed.AddRange(GameObject.scene);
		}
	}

	public static class Engine {
		// One frame of the player loop.
		public static void Frame(float seconds) {
			Time.time += seconds;
			MonoBehaviour[] behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeSelf)) behaviour.Tick();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeSelf)) behaviour.ResumeDue();
			Input.touches = new Touch[0];
			while (GameObject.doomed.Count > 0) {
				GameObject obj = GameObject.doomed[0];
				GameObject.doomed.RemoveAt(0);
				if (!GameObject.scene.Contains(obj)) continue;
				obj.SetActive(false);
				GameObject.scene.Remove(obj);
			}
		}
	}
}
