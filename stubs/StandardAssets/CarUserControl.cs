// Stand-in for the standard assets' car control (not that asset): the buttons hold the throttle and
// the brake, the gear sets the direction, and Update moves the truck along its heading.
using System;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car {
	public class CarUserControl : MonoBehaviour {
		const float topSpeed = 20, acceleration = 10, braking = 30;
		float speed;
		bool throttle, brake;
		int gear = 1;

		public void Throttle() {
			throttle = true;
		}

		public void UnThrottle() {
			throttle = false;
		}

		public void Brake() {
			brake = true;
		}

		public void UnBrake() {
			brake = false;
		}

		// 1 forward, -1 reverse.
		public void ChangeGear(int direction) {
			gear = direction;
		}

		void Update() {
			if (throttle) speed = Math.Clamp(speed + gear * acceleration * Time.deltaTime, -topSpeed, topSpeed);
			if (brake) speed = Math.Sign(speed) * Math.Max(0, Math.Abs(speed) - braking * Time.deltaTime);
			double heading = transform.eulerAngles.y * Math.PI / 180;
			transform.position += new Vector3((float)Math.Sin(heading), 0, (float)Math.Cos(heading)) * (speed * Time.deltaTime);
		}
	}
}
