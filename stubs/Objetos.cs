// Stand-in for the Unity 4 engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, coroutines and SendMessage, as the game scripts and the host call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type tipo) { m_Type0 = tipo; }
    }

    public class Object
    {
        string nombre;
        internal bool destruido;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        public static Object Instantiate(Object original)
        {
            return Motor.Instanciar(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 posicion, Quaternion rotacion)
        {
            return Motor.Instanciar(original, posicion, rotacion);
        }

        public static void Destroy(Object obj) { Motor.Destruir(obj, 0); }

        public static void Destroy(Object obj, float segundos) { Motor.Destruir(obj, segundos); }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component) obj).gameObject;
            go.transform.raiz.gameObject.conservar = true;
        }

        static bool Nulo(Object o) { return ReferenceEquals(o, null) || o.destruido; }

        public static bool operator ==(Object a, Object b)
        {
            if (Nulo(a) || Nulo(b))
                return Nulo(a) && Nulo(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !Nulo(o); }

        public override bool Equals(object o) { return ReferenceEquals(this, o); }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activo = true;
        internal bool conservar;
        internal Func<GameObject> constructor;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string nombre) : this(nombre, true) { }

        internal GameObject(string nombre, bool enEscena)
        {
            name = nombre;
            componentes.Add(new Transform { gameObject = this });
            if (enEscena)
                Motor.objetos.Add(this);
        }

        public Transform transform { get { return (Transform) componentes[0]; } }
        public Rigidbody rigidbody { get { return (Rigidbody) GetComponent(typeof(Rigidbody)); } }
        public GUITexture guiTexture { get { return (GUITexture) GetComponent(typeof(GUITexture)); } }
        public GUIText guiText { get { return (GUIText) GetComponent(typeof(GUIText)); } }
        public Animation animation { get { return (Animation) GetComponent(typeof(Animation)); } }

        public bool activeInHierarchy
        {
            get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool valor)
        {
            activo = valor;
            if (valor)
                Motor.Despertar(new List<GameObject> { this });
        }

        internal Component AddComponent(Type tipo)
        {
            foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            Component c = (Component) Activator.CreateInstance(tipo);
            c.gameObject = this;
            componentes.Add(c);
            Motor.Registrar(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T) AddComponent(typeof(T)); }

        public Component GetComponent(Type tipo)
        {
            return componentes.FirstOrDefault(c => tipo.IsInstanceOfType(c));
        }

        public Component GetComponent(string tipo)
        {
            return componentes.FirstOrDefault(c => c.GetType().Name == tipo);
        }

        public T GetComponent<T>() where T : Component { return (T) GetComponent(typeof(T)); }

        public void SendMessage(string metodo) { Motor.EnviarMensaje(this, metodo, null, false); }

        public void SendMessage(string metodo, object valor) { Motor.EnviarMensaje(this, metodo, valor, true); }

        public static GameObject Find(string nombre)
        {
            return Motor.Activos().FirstOrDefault(g => g.name == nombre);
        }

        public static GameObject FindGameObjectWithTag(string etiqueta)
        {
            return Motor.Activos().FirstOrDefault(g => g.tag == etiqueta);
        }

        public static GameObject[] FindGameObjectsWithTag(string etiqueta)
        {
            return Motor.Activos().Where(g => g.tag == etiqueta).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public Animation animation { get { return gameObject.animation; } }

        public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }
        public Component GetComponent(string tipo) { return gameObject.GetComponent(tipo); }
        public void SendMessage(string metodo) { gameObject.SendMessage(metodo); }
        public void SendMessage(string metodo, object valor) { gameObject.SendMessage(metodo, valor); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.IniciarCorrutina(this, rutina); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour duenio;
        internal IEnumerator rutina;
        internal float despertarEn;
        internal int cuadroDeEspera;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float segundos;

        public WaitForSeconds(float segundos) { this.segundos = segundos; }
    }

    /// <summary>
    /// Position, rotation and scale. The world values are kept through the parent: a child follows
    /// its parent's moves and turns (the parent's scale is not applied to the child's position).
    /// </summary>
    public class Transform : Component
    {
        Vector3 posicionLocal;
        Quaternion rotacionLocal = Quaternion.identity;
        Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return padre; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                if (padre != null)
                    padre.hijos.Remove(this);
                padre = value;
                if (padre != null)
                    padre.hijos.Add(this);
                position = p;
                rotation = r;
            }
        }

        internal Transform raiz { get { return padre == null ? this : padre.raiz; } }

        public Vector3 position
        {
            get { return padre == null ? posicionLocal : padre.position + padre.rotation * posicionLocal; }
            set { posicionLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * (value - padre.position); }
        }

        public Quaternion rotation
        {
            get { return padre == null ? rotacionLocal : padre.rotation * rotacionLocal; }
            set { rotacionLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public void Rotate(Vector3 angulos) { rotacionLocal = rotacionLocal * Quaternion.Euler(angulos); }

        public void Rotate(Vector3 eje, float angulo, Space espacio)
        {
            if (espacio == Space.World)
                rotation = Quaternion.AngleAxis(angulo, eje) * rotation;
            else
                rotacionLocal = rotacionLocal * Quaternion.AngleAxis(angulo, eje);
        }

        public void Translate(Vector3 desplazamiento) { position = position + rotation * desplazamiento; }

        public Vector3 TransformDirection(Vector3 direccion) { return rotation * direccion; }

        public void LookAt(Vector3 objetivo) { rotation = Quaternion.LookRotation(objetivo - position); }
    }
}
