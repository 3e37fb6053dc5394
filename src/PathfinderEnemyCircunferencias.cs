/*
 * Drives a CharacterController enemy over a 16x16 grid of scene objects, named by four-digit
 * coordinates, toward the goal cell published in EnviarCuadriculaEnemigos.Cuadricula. Each search
 * gives every non-obstacle cell its Chebyshev distance to the goal, so the costs ignore walls.
 * PathFinder greedily takes the lowest positive neighbour, Update marks the cell being left -2 and
 * finds the next cell's scene object, and Moverse walks toward it. Collisions with grid points
 * update the current cell, and reaching the goal triggers a new search.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PathfinderEnemyCircunferencias : MonoBehaviour
{
    /// <summary>
    /// Cell values: -1 is an obstacle, 0 is the goal, positive values are Chebyshev distances, and
    /// -2 is a cell already left during this search.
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
    /// Starts at 0, so the first search runs once Time.time passes it. After that a search runs
    /// every TiempoRetardoBusqueda seconds, or sooner when the goal is reached.
    /// </summary>
    private float TiempoBusqueda;
    public float TiempoRetardoBusqueda;
    private CharacterController controller;

    public PathfinderEnemyCircunferencias()
    {
        SeguirMoviendoPlayer = true;
        PrimerMovimientoDeLaEscena = true;
        DistanciaMinimaPunto = 1f;
        gravedad = 9.8f;
        TiempoRetardoBusqueda = 10f;
    }

    public virtual void Start()
    {
        X = new int[] { 0, 0, 1, -1 };
        Y = new int[] { 1, -1, 0, 0 };
        Target = new Nodo(0, 0);
        // Assumed start cell until a PuntoMatriz object is touched.
        PosicionPlayerActual = new Nodo(8, 8);
        PosicionPlayerSiguiente = new Nodo(0, 0);
        Matriz = new int[16, 16];
        MatrizSize = 16;
        // Obstacles are stamped once, and ActualizarMatriz skips -1 cells so they persist.
        EscanearTerreno();
        controller = GetComponent(typeof(CharacterController)) as CharacterController;
    }

    public virtual void Update()
    {
        controller.Move(transform.up * -gravedad * Time.deltaTime);
        if (Time.time > TiempoBusqueda)
        {
            CuadriculaValida = EnviarCuadriculaEnemigos.Cuadricula;
            // The name must begin with a two-digit x and y, such as "0507" for (5,7); any other
            // name makes int.Parse throw.
            Target.x = int.Parse(CuadriculaValida.name.Substring(0, 2));
            Target.y = int.Parse(CuadriculaValida.name.Substring(2, 2));
            // Recomputing the distances also clears every -2 mark left by the previous search.
            ActualizarMatriz(Target);
            PrimerMovimientoDeLaEscena = false;
            SeguirMoviendoPlayer = true;
            TargetAlcanzado = false;
            TiempoBusqueda = Time.time + TiempoRetardoBusqueda;
        }
        if (!PrimerMovimientoDeLaEscena && SeguirMoviendoPlayer == true)
        {
            PosicionPlayerSiguiente = PathFinder(PosicionPlayerActual, Target, Matriz);
            // PathFinder ignores values at or below 0, so this mark keeps the greedy choice from
            // returning to the cell just left.
            Matriz[PosicionPlayerActual.x, PosicionPlayerActual.y] = -2;
            // Zero-pads coordinates below 10 to rebuild the name, so (5,11) becomes "0511".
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
        SeguirMoviendoPlayer = false;
        Moverse(Cuadricula);
    }

    /// <summary>
    /// Returns P's in-grid neighbour with the smallest positive value, first in up, down, right,
    /// left order on ties, or the Target-field cell as soon as it is a neighbour; with no candidate
    /// it falls back to (0,0). With the goal at (5,5), P at (8,6) and no walls or marks nearby, the
    /// left neighbour (7,6) holds 2 and beats the others' 3, 3 and 4.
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
    /// Copies the goal into Target, then overwrites every cell except obstacles.
    /// </summary>
    public virtual void ActualizarMatriz(Nodo NuevoTarget)
    {
        Target.x = NuevoTarget.x;
        Target.y = NuevoTarget.y;
        for (int index1 = 0; index1 < MatrizSize; ++index1)
        {
            for (int index2 = 0; index2 < MatrizSize; ++index2)
            {
                if (Matriz[index1, index2] != -1)
                    Matriz[index1, index2] = Mathf.Max(Mathf.Abs(index1 - Target.x), Mathf.Abs(index2 - Target.y));
            }
        }
    }

    public virtual void EscanearTerreno()
    {
        GameObject[] Obstaculos = GameObject.FindGameObjectsWithTag("Obstaculo");
        foreach (GameObject Obstaculo in Obstaculos)
            Matriz[int.Parse(Obstaculo.name.Substring(0, 2)), int.Parse(Obstaculo.name.Substring(2, 2))] = -1;
    }

    /// <summary>
    /// Near an intermediate cell it re-enables stepping, near the goal cell it moves TiempoBusqueda
    /// to now, and otherwise it turns and walks toward the cell.
    /// </summary>
    public virtual void Moverse(GameObject Position)
    {
        Vector3 Direccion = Position.transform.position - transform.position;
        Direccion.y = 0;
        if (!(Direccion.magnitude >= DistanciaMinimaPunto))
        {
            if (!(Position.name == CuadriculaValida.name))
            {
                SeguirMoviendoPlayer = true;
                return;
            }
            TiempoBusqueda = Time.time;
        }
        else
        {
            SendMessage("SetSpeed", 1);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Direccion), rotationSpeed * Time.deltaTime);
            // Strips the pitch and roll that the Slerp can leave.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            float Alineacion = Vector3.Dot(forward, Direccion.normalized);
            // Clamp01 of the facing dot product scales speed: full when aligned, zero when the
            // cell is 90 degrees or more off.
            float FactorVelocidad = Mathf.Clamp01(Alineacion);
            Direccion = forward * speed * FactorVelocidad;
            controller.SimpleMove(Direccion);
        }
    }

    /// <summary>
    /// Grid points tagged PuntoMatriz carry the current cell in their four-digit name.
    /// </summary>
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (!(hit.gameObject.tag == "PuntoMatriz"))
            return;
        PosicionPlayerActual.x = int.Parse(hit.gameObject.name.Substring(0, 2));
        PosicionPlayerActual.y = int.Parse(hit.gameObject.name.Substring(2, 2));
    }
}
