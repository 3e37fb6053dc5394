/*
 * Mutable grid coordinate pair that the pathfinders read and overwrite in place.
 */
using System;

[Serializable]
public class Nodo
{
    public int x;
    public int y;

    public Nodo(int coordenada_x, int coordenada_y)
    {
        this.x = coordenada_x;
        this.y = coordenada_y;
    }
}
