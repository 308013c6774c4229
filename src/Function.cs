/*
 * Logs a fixed failed or completed message to the Unity console.
 */
using UnityEngine;

public static class Function {
	public static void ShowDialogFailed(){
		Debug.Log ("failed");
	}
	public static void ShowDialogCompleted(){
		Debug.Log ("completed");
	}

}
