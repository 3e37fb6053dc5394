// Stand-in for the Unity 4 engine's GUI: GUITexture, GUIText, GUI.Label and skins. Nothing is
// drawn; the host prints what the screen shows as text.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void Label(Rect rect, string texto)
        {
            Motor.etiquetasGUI.Add("label " + rect + " " + (texto ?? "").Replace("\n", "\\n"));
        }

        public static void Label(Rect rect, Texture imagen)
        {
            Motor.etiquetasGUI.Add("label " + rect + " [" + (imagen == null ? "" : imagen.name) + "]");
        }
    }

    public class GUIElement : Behaviour
    {
        /// <summary>
        /// Whether the point lies in the element's screen rectangle: its pixelInset moved by the
        /// position and widened by the scale, both as fractions of the screen.
        /// </summary>
        public bool HitTest(Vector3 punto)
        {
            if (!gameObject.activeInHierarchy)
                return false;
            return Rectangulo().Contains(punto);
        }

        internal virtual Rect Rectangulo() { return new Rect(); }
    }

    public class GUITexture : GUIElement
    {
        public Rect pixelInset;
        public Color color = Color.white;
        public Texture texture;

        internal override Rect Rectangulo()
        {
            Vector3 p = transform.position, s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y,
                pixelInset.width + w, pixelInset.height + h);
        }
    }

    public class GUIText : GUIElement
    {
        public string text;
        public Vector2 pixelOffset;
    }
}
