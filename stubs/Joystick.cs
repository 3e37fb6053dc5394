// Stand-in for the standard-asset touch pad script Joystick: the pad is the GUITexture on its own
// object, and position is where the finger is on it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;

    /// <summary>
    /// While a finger is on the pad, each axis is the finger's offset from the pad's centre over
    /// half the pad's size, clamped to -1..1; otherwise zero.
    /// </summary>
    void Update()
    {
        position = Vector2.zero;
        GUITexture pad = (GUITexture) GetComponent(typeof(GUITexture));
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector2 toque = Input.GetTouch(i).position;
            if (!pad.HitTest(toque))
                continue;
            Rect r = pad.pixelInset;
            position = new Vector2(Mathf.Clamp((toque.x - (r.x + r.width / 2)) / (r.width / 2), -1, 1),
                Mathf.Clamp((toque.y - (r.y + r.height / 2)) / (r.height / 2), -1, 1));
        }
    }

    public void Disable()
    {
        enabled = false;
        position = Vector2.zero;
    }
}
