// Stand-in for the Unity 4 engine's physics, kept plain: every collider is an axis-aligned box.
// Character controllers stand on and stop at solid colliders, rigidbodies fall and stop at them,
// triggers report the colliders that start to overlap them, and rays find the nearest box.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal struct Caja
    {
        public Vector3 min, max;

        public Caja(Vector3 centro, Vector3 tamano)
        {
            Vector3 medio = new Vector3(Math.Abs(tamano.x), Math.Abs(tamano.y), Math.Abs(tamano.z)) / 2;
            min = centro - medio;
            max = centro + medio;
        }

        public Caja Movida(Vector3 d) { return new Caja { min = min + d, max = max + d }; }

        public float Solape(Caja o, int eje) { return Math.Min(max[eje], o.max[eje]) - Math.Max(min[eje], o.min[eje]); }

        public bool Solapa(Caja o) { return Solape(o, 0) > Fisica.Eps && Solape(o, 1) > Fisica.Eps && Solape(o, 2) > Fisica.Eps; }

        /// <summary>Touching face to face (not only along an edge), or overlapping.</summary>
        public bool Toca(Caja o)
        {
            int caras = 0;
            for (int eje = 0; eje < 3; eje++)
            {
                float s = Solape(o, eje);
                if (s < -Fisica.Eps)
                    return false;
                if (s > Fisica.Eps)
                    caras++;
            }
            return caras >= 2;
        }
    }

    internal static class Fisica
    {
        public const float Eps = 0.001f;

        static bool Descendiente(Transform t, Transform de)
        {
            for (; t != null; t = t.parent)
                if (t == de)
                    return true;
            return false;
        }

        /// <summary>The solid colliders, with their boxes, that a box of this object may run into.</summary>
        public static List<KeyValuePair<Collider, Caja>> Obstaculos(GameObject propio, Caja caja)
        {
            var lista = new List<KeyValuePair<Collider, Caja>>();
            foreach (Collider c in Motor.colisionadores)
            {
                if (c.isTrigger || !c.gameObject.activeInHierarchy || Physics.Ignoradas(propio.layer, c.gameObject.layer)
                    || Descendiente(c.transform, propio.transform))
                    continue;
                Caja otra = c.Caja();
                if (!caja.Solapa(otra))
                    lista.Add(new KeyValuePair<Collider, Caja>(c, otra));
            }
            return lista;
        }

        /// <summary>
        /// Moves the box by d one axis at a time, stopping at the first obstacle on each axis; the
        /// obstacles it stopped at are added to tope with the axis and direction.
        /// </summary>
        public static Vector3 Barrer(Caja caja, Vector3 d, List<KeyValuePair<Collider, Caja>> obstaculos, List<KeyValuePair<Collider, Vector3>> tope)
        {
            Vector3 hecho = Vector3.zero;
            foreach (int eje in new[] { 1, 0, 2 })
            {
                float paso = d[eje];
                if (paso == 0)
                    continue;
                Vector3 v = Vector3.zero;
                v[eje] = paso;
                Caja movida = caja.Movida(v);
                foreach (var o in obstaculos)
                {
                    Caja c = o.Value;
                    if (!movida.Solapa(c))
                        continue;
                    paso = paso > 0 ? Math.Max(0, Math.Min(paso, c.min[eje] - caja.max[eje]))
                                    : Math.Min(0, Math.Max(paso, c.max[eje] - caja.min[eje]));
                    Vector3 normal = Vector3.zero;
                    normal[eje] = d[eje] > 0 ? -1 : 1;
                    tope.Add(new KeyValuePair<Collider, Vector3>(o.Key, normal));
                    v[eje] = paso;
                    movida = caja.Movida(v);
                }
                hecho[eje] = paso;
                caja = movida;
            }
            return hecho;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        /// <summary>A unit box scaled by the object's scale.</summary>
        internal virtual Caja Caja() { return new Caja(transform.position, transform.lossyScale); }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    /// <summary>A box of radius and height around its centre that moves only where it fits.</summary>
    public class CharacterController : Collider
    {
        public float height = 2;
        public float radius = 0.5f;
        public Vector3 center;

        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        internal override Caja Caja()
        {
            return new Caja(transform.position + center, new Vector3(radius * 2, height, radius * 2));
        }

        public void Move(Vector3 movimiento)
        {
            // Unlike Unity's controller, which has a step offset and slope limit, this one is
            // blocked by any box that rises above its bottom, however low.
            Caja caja = Caja();
            var obstaculos = Fisica.Obstaculos(gameObject, caja);
            Vector3 hecho = Fisica.Barrer(caja, movimiento, obstaculos, new List<KeyValuePair<Collider, Vector3>>());
            transform.position = transform.position + hecho;
            if (Time.deltaTime > 0)
                velocity = hecho / Time.deltaTime;
            caja = Caja();
            isGrounded = false;
            foreach (var o in obstaculos)
            {
                Caja c = o.Value;
                if (!caja.Toca(c))
                    continue;
                if (Math.Abs(caja.min.y - c.max.y) <= Fisica.Eps)
                    isGrounded = true;
                if (!destruido)
                    Motor.Difundir(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = o.Key });
            }
        }

        public bool SimpleMove(Vector3 velocidad)
        {
            Move(new Vector3(velocidad.x, 0, velocidad.z) * Time.deltaTime);
            if (!isGrounded)
                Move(Physics.gravity * Time.deltaTime);
            return isGrounded;
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public ContactPoint[] contacts;
    }

    /// <summary>Falls with gravity and stops on each axis where it meets a solid collider.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        internal HashSet<Collider> tocando = new HashSet<Collider>();

        public void AddRelativeForce(Vector3 fuerza, ForceMode modo)
        {
            // The mode is ignored. The rotated force is added straight to velocity, as Unity does
            // only for VelocityChange; Unity's Force mode would scale it by the time step and
            // mass.
            velocity = velocity + transform.rotation * fuerza;
        }

        internal void Paso(float dt)
        {
            if (useGravity)
                velocity = velocity + Physics.gravity * dt;
            Collider propio = gameObject.componentes.OfType<Collider>().FirstOrDefault(c => !c.isTrigger);
            if (propio == null)
            {
                transform.position = transform.position + velocity * dt;
                return;
            }
            Caja caja = propio.Caja();
            var tope = new List<KeyValuePair<Collider, Vector3>>();
            Vector3 hecho = Fisica.Barrer(caja, velocity * dt, Fisica.Obstaculos(gameObject, caja), tope);
            transform.position = transform.position + hecho;
            Caja ahora = propio.Caja();
            var nuevos = new HashSet<Collider>();
            foreach (var t in tope)
            {
                for (int eje = 0; eje < 3; eje++)
                    if (t.Value[eje] != 0)
                    {
                        Vector3 v = velocity;
                        v[eje] = 0;
                        velocity = v;
                    }
                if (!nuevos.Add(t.Key) || tocando.Contains(t.Key))
                    continue;
                Vector3 centro = (ahora.min + ahora.max) / 2;
                Vector3 punto = centro - Vector3.Scale(t.Value, (ahora.max - ahora.min) / 2);
                var choque = new ContactPoint { point = punto, normal = t.Value };
                Motor.Difundir(gameObject, "OnCollisionEnter", new Collision { contacts = new[] { choque } });
                Motor.Difundir(t.Key.gameObject, "OnCollisionEnter",
                    new Collision { contacts = new[] { new ContactPoint { point = punto, normal = -t.Value } } });
            }
            tocando = nuevos;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static readonly HashSet<Tuple<Collider, Collider>> solapes = new HashSet<Tuple<Collider, Collider>>();
        static readonly HashSet<Tuple<int, int>> capasIgnoradas = new HashSet<Tuple<int, int>>();

        /// <summary>Solid colliders of these two layers pass through each other.</summary>
        public static void IgnoreLayerCollision(int capa1, int capa2)
        {
            capasIgnoradas.Add(Tuple.Create(capa1, capa2));
            capasIgnoradas.Add(Tuple.Create(capa2, capa1));
        }

        internal static bool Ignoradas(int capa1, int capa2) { return capasIgnoradas.Contains(Tuple.Create(capa1, capa2)); }

        /// <summary>The nearest collider box that the ray enters within the distance.</summary>
        public static bool Raycast(Ray rayo, out RaycastHit golpe, float distancia)
        {
            golpe = new RaycastHit();
            float mejor = distancia;
            foreach (Collider c in Motor.colisionadores.Where(c => c.gameObject.activeInHierarchy))
            {
                Caja caja = c.Caja();
                // A ray that starts inside a box enters it at distance 0 and hits it, whereas
                // Unity's raycast does not detect colliders that contain its origin.
                float entrada = 0, salida = mejor;
                bool dentro = true;
                for (int eje = 0; eje < 3 && dentro; eje++)
                {
                    float o = rayo.origin[eje], d = rayo.direction[eje];
                    if (Math.Abs(d) < 1e-7f)
                    {
                        dentro = o >= caja.min[eje] && o <= caja.max[eje];
                        continue;
                    }
                    float t1 = (caja.min[eje] - o) / d, t2 = (caja.max[eje] - o) / d;
                    entrada = Math.Max(entrada, Math.Min(t1, t2));
                    salida = Math.Min(salida, Math.Max(t1, t2));
                    dentro = entrada <= salida;
                }
                if (dentro && (golpe.collider == null || entrada < mejor))
                {
                    mejor = entrada;
                    golpe = new RaycastHit { collider = c };
                }
            }
            return golpe.collider != null;
        }

        internal static void MoverCuerpos()
        {
            foreach (Rigidbody r in Motor.cuerpos.ToList())
                if (!r.destruido && r.gameObject.activeInHierarchy)
                    r.Paso(Time.deltaTime);
        }

        /// <summary>OnTriggerEnter to both sides when a solid collider starts to overlap a trigger.</summary>
        internal static void Disparadores()
        {
            var activos = Motor.colisionadores.Where(c => c.gameObject.activeInHierarchy)
                .Select(c => new KeyValuePair<Collider, Caja>(c, c.Caja())).ToList();
            var ahora = new HashSet<Tuple<Collider, Collider>>();
            foreach (var t in activos.Where(c => c.Key.isTrigger))
                foreach (var c in activos)
                    if (!c.Key.isTrigger && c.Key.gameObject != t.Key.gameObject && t.Value.Solapa(c.Value))
                        ahora.Add(Tuple.Create(t.Key, c.Key));
            foreach (var par in ahora)
                if (!solapes.Contains(par) && !par.Item1.destruido && !par.Item2.destruido)
                {
                    Motor.Difundir(par.Item1.gameObject, "OnTriggerEnter", par.Item2);
                    Motor.Difundir(par.Item2.gameObject, "OnTriggerEnter", par.Item1);
                }
            solapes.Clear();
            solapes.UnionWith(ahora);
        }
    }
}
