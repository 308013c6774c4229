/*
 * Keeps the latest color passed to OnColorChange and draws it on each GUI pass as a hex label to
 * the right of the main camera's center.
 */
using UnityEngine;

public class ExampleColorReceiver : MonoBehaviour
{
    Color color;

    void OnColorChange(HSBColor color)
    {
        this.color = color.ToColor();
    }

    void OnGUI()
    {
        Rect cameraRect = Camera.main.pixelRect;
        Rect hexRect = new Rect(
            cameraRect.center.x + cameraRect.height / 6f + 50,
            cameraRect.center.y,
            100f, 100f
        );

        GUI.Label(hexRect, "#" + ToHex(color.r) + ToHex(color.g) + ToHex(color.b));
    }

    /// <summary>
    /// Scales to 0–255 and truncates, e.g. 0.5 gives 127, shown as "7F"; PadLeft turns 5 into "05".
    /// </summary>
    string ToHex(float n)
    {
        return ((int)(n * 255)).ToString("X").PadLeft(2, '0');
    }
}
