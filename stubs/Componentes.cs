// Stand-in for the Unity 4 engine's sound, light, animation, renderer and camera components:
// plain components that keep their state; a played sound is printed as `sound: CLIP`.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() { Motor.Escribir("sound: " + (clip == null ? "" : clip.name)); }

        public void PlayOneShot(AudioClip sonido) { Motor.Escribir("sound: " + (sonido == null ? "" : sonido.name)); }

        public void PlayOneShot(AudioClip sonido, float volumen) { PlayOneShot(sonido); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public enum WrapMode { Default, Once, Loop }

    public class AnimationState
    {
        public int layer;
        public float speed = 1;
    }

    /// <summary>Keeps its clips' states and the name of the clip playing.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

        public WrapMode wrapMode;
        public string clipActual;

        public void AgregarClip(string nombre) { clips[nombre] = new AnimationState(); }

        public AnimationState this[string nombre]
        {
            get
            {
                AnimationState estado;
                return clips.TryGetValue(nombre, out estado) ? estado : null;
            }
        }

        public void Stop() { clipActual = null; }

        public void CrossFade(string nombre)
        {
            if (clips.ContainsKey(nombre))
                clipActual = nombre;
        }
    }

    /// <summary>
    /// An orthographic camera: ScreenPointToRay and WorldToViewportPoint use the same mapping
    /// between the screen and the plane that the camera looks along.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
                return g == null ? null : (Camera) g.GetComponent(typeof(Camera));
            }
        }

        float Aspecto { get { return (float) Screen.width / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 punto)
        {
            float u = (punto.x / Screen.width - 0.5f) * 2 * orthographicSize * Aspecto;
            float v = (punto.y / Screen.height - 0.5f) * 2 * orthographicSize;
            return new Ray(transform.position + transform.right * u + transform.up * v, transform.forward);
        }

        public Vector3 WorldToViewportPoint(Vector3 punto)
        {
            Vector3 d = punto - transform.position;
            return new Vector3(Vector3.Dot(d, transform.right) / (2 * orthographicSize * Aspecto) + 0.5f,
                Vector3.Dot(d, transform.up) / (2 * orthographicSize) + 0.5f, Vector3.Dot(d, transform.forward));
        }
    }
}
