// Stand-in for the Unity engine (not the engine): Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Component forwards name, tag, GetComponent and messages to the GameObject it is attached to.
	/// MonoBehaviour hands coroutines to Host. Transform keeps a child list, so moving a transform
	/// shifts its children and reparenting updates the list.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null) {
			gameObject.SendMessage(methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null) {
			gameObject.BroadcastMessage(methodName, value);
		}

		internal Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		// Runs to the first yield now; Host runs the rest.
		public void StartCoroutine(IEnumerator routine) {
			Host.StartCoroutine(this, routine);
		}
	}

	// Positions are world positions; moving a transform moves its children by the same offset.
	public class Transform : Component {
		/// <summary>
		/// Setting rotation here leaves the children where they are, unlike Unity, where children
		/// turn with their parent.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 place;
		Transform parentTransform;

		public Vector3 position {
			get => place;
			set {
				Vector3 offset = value - place;
				place = value;
				foreach (Transform child in children) child.position += offset;
			}
		}

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void DetachChildren() {
			foreach (Transform child in children.ToArray()) child.parent = null;
		}

		public Transform FindChild(string name) {
			return children.FirstOrDefault(c => c.name == name);
		}

		// Turns the position about the axis through point (Rodrigues' formula) and the heading with it.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			double radians = angle * Math.PI / 180, length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
			Vector3 k = axis * (float)(1 / length), v = position - point;
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			position = point + v * cos + cross * sin + k * (dot * (1 - cos));
			eulerAngles = eulerAngles + k * angle;
		}

		public void LookAt(Vector3 point) {
			Vector3 d = point - position;
			double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}
	}
}
