// The stand-in engine's own loop (not engine API): scenes built in code, the messages sent by
// reflection, coroutines, timed destroys, collisions and triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// One frame's step, in seconds, before Time.timeScale.
		public const float step = 1f / 30;

		// One builder per build index.
		public static Action[] scenes;

		// Every object in the scene, those kept across loads too.
		public static readonly List<GameObject> objects = new List<GameObject>();

		// Set by Application.Quit.
		public static bool quit;

		internal static double time;
		internal static int pendingLoad = -1;
		internal static GameObject current;
		internal static readonly List<(GameObject gameObject, double due)> destroys = new List<(GameObject, double)>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;
		static bool building;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double due;
		}

		// A fresh engine: no objects, no pending work, time running at normal speed.
		public static void Clear() {
			foreach (GameObject gameObject in objects.ToArray()) Remove(gameObject);
			routines.Clear();
			destroys.Clear();
			pendingLoad = -1;
			quit = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		// Destroys every root object not kept by DontDestroyOnLoad, builds the scene, then wakes and
		// starts it, as the engine's first frame does before any input reaches the scene.
		public static void Load(int index) {
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.transform.parent == null && !gameObject.kept) Remove(gameObject);
			}
			Application.loadedLevel = index;
			building = true;
			scenes[index]();
			building = false;
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.transform.parent == null) Wake(gameObject);
			}
			Begin();
		}

		public static void Frame() {
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			Begin();
			Message("Update");
			foreach (Routine routine in routines.ToArray()) {
				if (routine.owner.destroyed) routines.Remove(routine);
				else if (routine.owner.gameObject.activeInHierarchy && frame >= routine.frame && time >= routine.due) Resume(routine);
			}
			Message("LateUpdate");
			GUI.labels.Clear();
			Message("OnGUI");
			foreach (var destroy in destroys.ToArray()) {
				if (destroy.due <= time) {
					destroys.Remove(destroy);
					Remove(destroy.gameObject);
				}
			}
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		// OnCollisionEnter on each, with a Collision naming the other.
		public static void Collide(GameObject a, GameObject b) {
			Send(a, "OnCollisionEnter", new Collision(b));
			Send(b, "OnCollisionEnter", new Collision(a));
		}

		// OnTriggerEnter on each, with the other's Collider.
		public static void Trigger(GameObject a, GameObject b) {
			Send(a, "OnTriggerEnter", b.GetComponent<Collider>());
			Send(b, "OnTriggerEnter", a.GetComponent<Collider>());
		}

		// Awake, once, for each component of an object active in its hierarchy and of its children;
		// never while a builder runs.
		internal static void Wake(GameObject gameObject) {
			if (building || !gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray()) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			}
			foreach (Transform child in gameObject.transform.children.ToArray()) Wake(child.gameObject);
		}

		// To the object's enabled MonoBehaviours; false when none has the method.
		internal static bool Send(GameObject gameObject, string methodName, object value) {
			bool taken = false;
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray()) {
				if (behaviour.enabled) taken |= Call(behaviour, methodName, value);
			}
			return taken;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
			var routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Resume(routine);
		}

		// Start, once, before the first Update of an active, enabled component.
		static void Begin() {
			foreach (MonoBehaviour behaviour in Live()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
		}

		static void Resume(Routine routine) {
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			routine.frame = frame + 1;
			routine.due = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		// Enabled MonoBehaviours of active objects, each checked as it is reached.
		static IEnumerable<MonoBehaviour> Live() {
			return objects.ToArray()
				.SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray())
				.Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
		}

		static void Message(string methodName) {
			foreach (MonoBehaviour behaviour in Live()) {
				if (behaviour.started) Call(behaviour, methodName, null);
			}
		}

		static bool Call(MonoBehaviour behaviour, string methodName, object value) {
			MethodInfo method = behaviour.GetType()
				.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
			if (method == null) return false;
			GameObject caller = current;
			current = behaviour.gameObject;
			try {
				method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			} finally {
				current = caller;
			}
			return true;
		}

		static void Remove(GameObject gameObject) {
			foreach (Transform child in gameObject.transform.children.ToArray()) Remove(child.gameObject);
			gameObject.transform.parent = null;
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components) component.destroyed = true;
			objects.Remove(gameObject);
		}
	}
}
