/*
 * Defines three status bar behaviors with explicit values zero through two.
 */
using UnityEngine;

namespace ChartboostSDK {
	public enum CBStatusBarBehavior {
		Ignore = 0x00,
		RespectButtons = 0x01,
		Respect = 0x02,
	}
}
