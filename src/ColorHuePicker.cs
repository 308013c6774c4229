/*
 * Maps a hue to the drag point's x coordinate, and maps a dragged x back to a hue for the parent's
 * children.
 */
using UnityEngine;

public class ColorHuePicker : MonoBehaviour {
	
	void SetColor(HSBColor color)
	{
		SendMessage("SetDragPoint", new Vector3(color.h, 0, 0));
	}
	
	void OnDrag(Vector3 point)
	{
		transform.parent.BroadcastMessage("SetHue", point.x);
	}
}
