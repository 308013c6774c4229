// Stand-in for the standard assets' auto camera (not that asset): targets the Player at Start and
// follows it.
using UnityEngine;

namespace UnityStandardAssets.Cameras {
	public class AutoCam : MonoBehaviour {
		Transform target;

		void Start() {
			target = GameObject.FindGameObjectWithTag("Player").transform;
		}

		public Transform getTarget() {
			return target;
		}

		void LateUpdate() {
			if (target) transform.position = target.position;
		}
	}
}
