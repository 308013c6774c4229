/*
 * Tag names used to tell player, AI and bonus objects apart.
 */
using UnityEngine;

public class Tags {
		public string player = "Player";
		public string AI = "AI";
		public string Bonus = "Bonus";
		}
