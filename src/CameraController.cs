/*
 * Moves a focus point between two tagged viewpoints and switches the camera between riding with
 * the player car and standing free. Start must call FindAndTargetPlayer first, because that call
 * fills the viewpoint array that every later index reads.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	[SerializeField]
	private Transform cameraFocus;

	[SerializeField]
	private Transform[] cameraPosition;

	[SerializeField]
	private Transform car;

	private GameObject carController;

	private int currentPosition;

	// Use this for initialization
	void Start () {
		FindAndTargetPlayer ();
		currentPosition = 1;
		transform.parent = null;
		cameraFocus.position = cameraPosition[currentPosition].position;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void FindAndTargetPlayer(){
		cameraPosition = new Transform[2]{
		GameObject.FindGameObjectWithTag ("position1").transform,
		GameObject.FindGameObjectWithTag ("position2").transform,
		};

		car = GameObject.FindGameObjectWithTag ("Player").transform;
		cameraFocus = GameObject.FindGameObjectWithTag ("CameraFocusPoint").transform;

	}

	public void CameraChange()
	{
		// Index 0 parents the camera to the car so it moves with it, and index 1 detaches the
		// camera again.
		if (currentPosition == 0)
		{
			currentPosition = 1;
			transform.parent = null;
		}
		else if (currentPosition == 1)
		{
			currentPosition = 0;
			transform.parent = car;
		}
		
		cameraFocus.position = cameraPosition[currentPosition].position;
	}
		
}
