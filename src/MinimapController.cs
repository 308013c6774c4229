using UnityEngine;
using UnityStandardAssets.Cameras;

/// <summary>
/// Turns the minimap to match the heading the camera follows, keeping its own tilt.
/// </summary>
public class MinimapController : MonoBehaviour {
	public AutoCam mAutocam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (mAutocam) {
			transform.eulerAngles = new Vector3(transform.eulerAngles.x,mAutocam.getTarget().eulerAngles.y,transform.eulerAngles.z);
		}
	}
}
