// Stand-in for the standard assets' follow camera (not that asset): moves to its target after
// each frame's movement.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car {
	public class FollowCamera : MonoBehaviour {
		Transform target;

		public void SetTarget(Transform target) {
			this.target = target;
		}

		void LateUpdate() {
			if (target) transform.position = target.position;
		}
	}
}
