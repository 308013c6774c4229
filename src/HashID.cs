/*
 * Hashes Animator parameter and state names once so callers can pass ints. Each string must match
 * the controller's name exactly, including case.
 */
using UnityEngine;

public class HashID {
		public int stateID;
		public int locomotionID;
		public int sitID;
		public int walk;
		public int run;
		public int death;

		public HashID()
		{
				stateID = Animator.StringToHash("state");
				locomotionID = Animator.StringToHash ("locomotion");
				sitID = Animator.StringToHash ("Sit");

				walk = Animator.StringToHash ("walk");
				run = Animator.StringToHash ("Run");
				death = Animator.StringToHash ("death");
		}
}
