using UnityEngine;

public static class EscenaNivel
{
    public static void Registrar()
    {
    }
}
