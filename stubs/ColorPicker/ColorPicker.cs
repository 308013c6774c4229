// Stand-in for the colour picker's parent component: takes a hue, tells its children the colour
// and sends it to the receiver.
using UnityEngine;

public class ColorPicker : MonoBehaviour {
	public GameObject receiver;
	HSBColor color = new HSBColor(0, 1, 1, 1);

	void SetHue(float hue) {
		color.h = hue;
		BroadcastMessage("SetColor", color);
		receiver.SendMessage("OnColorChange", color);
	}
}
