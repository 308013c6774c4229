// Stand-in for the colour picker's HSBColor: hue, saturation and brightness in 0..1, and the
// conversion to RGB.
using System;
using UnityEngine;

public struct HSBColor {
	public float h, s, b, a;

	public HSBColor(float h, float s, float b, float a) {
		this.h = h;
		this.s = s;
		this.b = b;
		this.a = a;
	}

	public Color ToColor() {
		float sector = (h - (float)Math.Floor(h)) * 6, f = sector - (int)sector;
		float p = b * (1 - s), q = b * (1 - s * f), t = b * (1 - s * (1 - f));
		switch ((int)sector) {
		case 0: return new Color(b, t, p, a);
		case 1: return new Color(q, b, p, a);
		case 2: return new Color(p, b, t, a);
		case 3: return new Color(p, q, b, a);
		case 4: return new Color(t, p, b, a);
		default: return new Color(b, p, q, a);
		}
	}
}
