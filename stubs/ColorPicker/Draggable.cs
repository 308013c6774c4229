// Stand-in for the colour picker's draggable handle: moves to the point it is given.
using UnityEngine;

public class Draggable : MonoBehaviour {
	void SetDragPoint(Vector3 point) {
		transform.position = point;
	}
}
