/*
 * Moves a CharacterController enemy across a 16x16 grid of scene objects, named by four-digit
 * coordinates, toward the goal cell published in EnviarCuadriculaEnemigos.Cuadricula. Start marks
 * obstacle cells -1, and each search resets the other cells to 99 and floods them with step counts
 * outward from the goal. Whenever a new step is allowed, PathFinder picks the lowest positive
 * neighbour, the cell being left is marked -2, and Moverse walks toward the matching scene object.
 * OnControllerColliderHit keeps the current cell in sync from the names of the grid points the
 * controller touches.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PathfinderEnemyBrushfire : MonoBehaviour
{
    /// <summary>
    /// Cell values: -1 is an obstacle, 99 is not yet filled, 0 is the goal, positive values are
    /// step counts from the goal, and -2 is a cell already left during this search.
    /// </summary>
    private int[,] Matriz;
    private int MatrizSize;
    private int cont;
    private GameObject Cuadricula;
    private Nodo PosicionPlayerActual;
    private Nodo PosicionPlayerSiguiente;
    private Nodo Target;
    private bool SeguirMoviendoPlayer;
    private bool PrimerMovimientoDeLaEscena;
    private bool TargetAlcanzado;
    /// <summary>
    /// X and Y are paired offsets; indices 0 to 3 give the up, down, right and left neighbours in
    /// that order, and PathFinder breaks ties by this order.
    /// </summary>
    private int[] X;
    private int[] Y;
    private int MinValue;
    public float speed;
    public float rotationSpeed;
    public float DistanciaMinimaPunto;
    public float gravedad;
    private GameObject CuadriculaClickMouse;
    private GameObject CuadriculaValida;
    /// <summary>
    /// Time after which Update runs a new search. It starts at 0, and Moverse sets it to the
    /// current time on reaching the goal to bring the next search forward.
    /// </summary>
    private float TiempoBusqueda;
    public float TiempoRetardoBusqueda;
    private int valor;
    private CharacterController controller;

    public PathfinderEnemyBrushfire()
    {
        SeguirMoviendoPlayer = true;
        PrimerMovimientoDeLaEscena = true;
        DistanciaMinimaPunto = 1f;
        gravedad = 9.8f;
        TiempoRetardoBusqueda = 10f;
        valor = 1;
    }

    public virtual void Start()
    {
        X = new int[] { 0, 0, 1, -1 };
        Y = new int[] { 1, -1, 0, 0 };
        Target = new Nodo(0, 0);
        // The start cell is taken to be (8,8) until a grid point is touched.
        PosicionPlayerActual = new Nodo(8, 8);
        PosicionPlayerSiguiente = new Nodo(0, 0);
        Matriz = new int[16, 16];
        MatrizSize = 16;
        // Runs before any search, so obstacles are stamped into the freshly allocated matrix and
        // survive every later ActualizarMatriz.
        EscanearTerreno();
        controller = GetComponent(typeof(CharacterController)) as CharacterController;
    }

    public virtual void Update()
    {
        // Constant downward push each frame, separate from the gravity that SimpleMove applies
        // inside Moverse.
        controller.Move(transform.up * -gravedad * Time.deltaTime);
        if (Time.time > TiempoBusqueda)
        {
            // The goal object's name must begin with a two-digit x and a two-digit y, so "0312"
            // gives (3,12); any other name makes int.Parse throw.
            CuadriculaValida = EnviarCuadriculaEnemigos.Cuadricula;
            Target.x = int.Parse(CuadriculaValida.name.Substring(0, 2));
            Target.y = int.Parse(CuadriculaValida.name.Substring(2, 2));
            // The reset must come before Flood, because Flood only writes cells that still hold
            // 99.
            ActualizarMatriz();
            Flood(Target.x, Target.y, 0);
            PrimerMovimientoDeLaEscena = false;
            SeguirMoviendoPlayer = true;
            TargetAlcanzado = false;
            TiempoBusqueda = Time.time + TiempoRetardoBusqueda;
        }
        if (!PrimerMovimientoDeLaEscena && SeguirMoviendoPlayer == true)
        {
            PosicionPlayerSiguiente = PathFinder(PosicionPlayerActual, Target, Matriz);
            // PathFinder accepts only values above 0, so -2 keeps the enemy from stepping back
            // onto a cell it left. The next search's reset clears these marks.
            Matriz[PosicionPlayerActual.x, PosicionPlayerActual.y] = -2;
            // Rebuilds the four-digit name by zero-padding each coordinate below 10: (3,12) gives
            // "0312", (12,4) gives "1204", (3,4) gives "0304" and (12,14) gives "1214".
            if (PosicionPlayerSiguiente.x < 10 && PosicionPlayerSiguiente.y > 9)
                Cuadricula = GameObject.Find("0" + PosicionPlayerSiguiente.x.ToString() + PosicionPlayerSiguiente.y.ToString());
            else if (PosicionPlayerSiguiente.x > 9 && PosicionPlayerSiguiente.y < 10)
                Cuadricula = GameObject.Find(PosicionPlayerSiguiente.x.ToString() + "0" + PosicionPlayerSiguiente.y.ToString());
            else if (PosicionPlayerSiguiente.x < 10 && PosicionPlayerSiguiente.y < 10)
                Cuadricula = GameObject.Find("0" + PosicionPlayerSiguiente.x.ToString() + "0" + PosicionPlayerSiguiente.y.ToString());
            else
                Cuadricula = GameObject.Find(PosicionPlayerSiguiente.x.ToString() + PosicionPlayerSiguiente.y.ToString());
        }
        if (PrimerMovimientoDeLaEscena || TargetAlcanzado)
            return;
        // Cleared so no new cell is chosen until Moverse sets it again on arriving at the current
        // one.
        SeguirMoviendoPlayer = false;
        Moverse(Cuadricula);
    }

    /// <summary>
    /// Scans P's four neighbours and returns the in-grid one with the smallest positive value,
    /// keeping the first in up, down, right, left order on ties. A neighbour equal to the Target
    /// field is returned at once even though its value is 0, and with no candidate the result is
    /// (0,0). Neighbours holding 5, -1, 4 and 4 yield the right-hand one.
    /// </summary>
    public virtual Nodo PathFinder(Nodo P, Nodo T, int[,] M)
    {
        Nodo NodoSiguiente = new Nodo(0, 0);
        MinValue = 9999;
        int VecinoY;
        for (int index = 0; index < 4; ++index)
        {
            int VecinoX = P.x + X[index];
            VecinoY = P.y + Y[index];
            if (VecinoX == Target.x && VecinoY == Target.y)
            {
                NodoSiguiente.x = VecinoX;
                NodoSiguiente.y = VecinoY;
                break;
            }
            if (VecinoX >= 0 && VecinoX < MatrizSize && (VecinoY >= 0 && VecinoY < MatrizSize) && (M[VecinoX, VecinoY] > 0 && M[VecinoX, VecinoY] < MinValue))
            {
                MinValue = Matriz[VecinoX, VecinoY];
                NodoSiguiente.x = VecinoX;
                NodoSiguiente.y = VecinoY;
            }
        }
        return NodoSiguiente;
    }

    public virtual void ImprimirMatriz()
    {
        for (int index1 = 0; index1 < MatrizSize; ++index1)
        {
            for (int index2 = 0; index2 < MatrizSize; ++index2)
            {
            }
        }
    }

    /// <summary>
    /// Sets every non-obstacle cell, -2 marks included, to 99 so Flood treats it as unfilled.
    /// </summary>
    public virtual void ActualizarMatriz()
    {
        for (int index1 = 0; index1 < MatrizSize; ++index1)
        {
            for (int index2 = 0; index2 < MatrizSize; ++index2)
            {
                if (Matriz[index1, index2] != -1)
                    Matriz[index1, index2] = 99;
            }
        }
    }

    /// <summary>
    /// Obstacle names follow the same four-digit scheme, and each tagged object marks its cell -1.
    /// </summary>
    public virtual void EscanearTerreno()
    {
        GameObject[] Obstaculos = GameObject.FindGameObjectsWithTag("Obstaculo");
        foreach (GameObject Obstaculo in Obstaculos)
            Matriz[int.Parse(Obstaculo.name.Substring(0, 2)), int.Parse(Obstaculo.name.Substring(2, 2))] = -1;
    }

    /// <summary>
    /// Has three outcomes: far from the cell, it turns and walks toward it; close to an
    /// intermediate cell, it allows the next PathFinder step; close to the goal cell, it brings the
    /// next search forward.
    /// </summary>
    public virtual void Moverse(GameObject Position)
    {
        Vector3 Direccion = Position.transform.position - transform.position;
        Direccion.y = 0;
        // The distance is horizontal only, since y was zeroed above.
        if (!(Direccion.magnitude >= DistanciaMinimaPunto))
        {
            if (!(Position.name == CuadriculaValida.name))
            {
                SeguirMoviendoPlayer = true;
                return;
            }
            // Because Update tests Time.time > TiempoBusqueda strictly, the new search runs on a
            // later frame.
            TiempoBusqueda = Time.time;
        }
        else
        {
            SendMessage("SetSpeed", 1);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Direccion), rotationSpeed * Time.deltaTime);
            // Keeps only yaw so the enemy stays upright after the Slerp.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            float Alineacion = Vector3.Dot(forward, Direccion.normalized);
            // Speed falls with the angle to the cell and is zero when the cell is beside or behind
            // the enemy. Facing 60 degrees off with speed 4 gives 4 * 0.5 = 2.
            float FactorVelocidad = Mathf.Clamp01(Alineacion);
            Direccion = forward * speed * FactorVelocidad;
            controller.SimpleMove(Direccion);
        }
    }

    /// <summary>
    /// Only objects tagged PuntoMatriz count as grid cells, and their four-digit name becomes the
    /// current position.
    /// </summary>
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (!(hit.gameObject.tag == "PuntoMatriz"))
            return;
        PosicionPlayerActual.x = int.Parse(hit.gameObject.name.Substring(0, 2));
        PosicionPlayerActual.y = int.Parse(hit.gameObject.name.Substring(2, 2));
    }

    /// <summary>
    /// Depth-first fill from (x,y). A cell is written only while it still holds 99, so each cell
    /// keeps the value of the first path to reach it. Walls, filled cells, and a flood_val of 99 or
    /// more stop the recursion. Called with 0 at the goal, the goal gets 0 and its first visited
    /// neighbour, (x+1,y), gets 1.
    /// </summary>
    public virtual void Flood(int x, int y, int flood_val)
    {
        if (Matriz[x, y] <= flood_val || Matriz[x, y] != 99)
            return;
        Matriz[x, y] = flood_val;
        if (x + 1 < MatrizSize)
            Flood(x + 1, y, flood_val + 1);
        if (x - 1 >= 0)
            Flood(x - 1, y, flood_val + 1);
        if (y + 1 < MatrizSize)
            Flood(x, y + 1, flood_val + 1);
        if (y - 1 < 0)
            return;
        Flood(x, y - 1, flood_val + 1);
    }
}
