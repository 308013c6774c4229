using UnityEngine;

public class CameraFollowRobber : MonoBehaviour {

	public GameObject target;
	private Vector3 point;
	float speedMod = 1.0f; //Setting to slow down or speed up.

	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag ("Player");
		// Captured once, so the camera orbits where the player started, not where it goes.
		point = target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		//Spin the camera around -target- at 20 degrees/second. 
		transform.RotateAround(point,new Vector3(0.0f,1.0f,0.0f),20*Time.deltaTime * speedMod);
		// At speedMod 1 a full circle takes 18 s.
		transform.LookAt(point);
	}
}
