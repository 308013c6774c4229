// Stand-in for the Unity engine (not the engine): Object and GameObject, with only the members that
// the scripts, the example and the tests call. Host.cs runs them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// True while the object exists and is not destroyed, as the engine's check.
		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		// A GameObject, at the end of the frame in which that much scaled time has passed.
		public static void Destroy(Object obj, float seconds) {
			Host.destroys.Add(((GameObject)obj, Host.time + seconds));
		}

		public static void DontDestroyOnLoad(Object obj) {
			((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		}

		// Copies the object, its children and its components' fields; references into the
		// original point at the copy. The copy starts active.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copies = new Dictionary<object, object>();
			GameObject copy = Copy((GameObject)original, copies);
			foreach (Component component in copies.Values.OfType<Component>().Where(c => !(c is Transform))) {
				for (var type = component.GetType(); type != typeof(Object); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue(component);
						if (value != null && copies.TryGetValue(value, out object replacement)) field.SetValue(component, replacement);
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<object, object> copies) {
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component component in original.components.Where(c => !(c is Transform))) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject, copies).transform.parent = copy.transform;
			}
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;

		public GameObject() : this("New Game Object") {
		}

		// Joins the loaded scene.
		public GameObject(string name) {
			this.name = name;
			transform = Attach(new Transform());
			Host.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			active = value;
			Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = Attach(new T());
			Host.Wake(this);
			return component;
		}

		T Attach<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null) {
			if (!Host.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// To this object and every active child below it.
		public void BroadcastMessage(string methodName, object value = null) {
			if (!Broadcast(methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		bool Broadcast(string methodName, object value) {
			bool taken = Host.Send(this, methodName, value);
			foreach (Transform child in transform.children.ToArray()) {
				if (child.gameObject.activeInHierarchy) taken |= child.gameObject.Broadcast(methodName, value);
			}
			return taken;
		}

		public static GameObject Find(string name) {
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}
	}
}
