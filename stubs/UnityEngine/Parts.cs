// Stand-in for the Unity engine (not the engine): sound, animation, physics and camera parts that
// only hold what the scripts set; no device, renderer or physics runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;

		// The clip last started, if any.
		public AudioClip playing { get; private set; }

		public bool isPlaying => playing != null;

		public void Play() {
			playing = clip;
		}

		public void PlayOneShot(AudioClip shot) {
			playing = shot;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animator : Behaviour {
		readonly Dictionary<int, float> floats = new Dictionary<int, float>();

		// The state last faded to.
		public int state { get; private set; }

		public static int StringToHash(string name) {
			return name.Aggregate(17, (hash, c) => hash * 31 + c);
		}

		public void SetFloat(int id, float value) {
			floats[id] = value;
		}

		public void CrossFade(int stateHash, float duration) {
			state = stateHash;
		}
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public bool isTrigger;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	public class NavMeshAgent : Behaviour {
	}

	public class Collision {
		public GameObject gameObject { get; }

		internal Collision(GameObject other) {
			gameObject = other;
		}
	}

	public class Camera : Behaviour {
		// The active object tagged MainCamera that has a Camera.
		public static Camera main => Host.objects
			.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
