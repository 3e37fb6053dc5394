/*
 * Grows an object evenly on all three axes and spins it about its up axis, until Start's timer
 * destroys it 2 seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorRotacionExplosionGrande : MonoBehaviour
{
    public bool RotacionIzquierda;
    public int MaximoSize;
    private int ValorAumento;

    public ManejadorRotacionExplosionGrande()
    {
        ValorAumento = 50;
    }

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(gameObject, 2f);
    }

    public virtual void Update()
    {
        // Growth runs at 100 per second while x scale is under 10 and stops once x reaches
        // MaximoSize. Between the two it keeps the previous rate, which is 50 only if the object
        // starts at 10 or more. From scale 1, x reaches 10 after about 0.09 s.
        if (!(transform.localScale.x >= 10))
            ValorAumento = 100;
        else if (!(transform.localScale.x < MaximoSize))
            ValorAumento = 0;

        Vector3 escalaX = transform.localScale;
        escalaX.x = transform.localScale.x + ValorAumento * Time.deltaTime;
        transform.localScale = escalaX;

        Vector3 escalaY = transform.localScale;
        escalaY.y = transform.localScale.y + ValorAumento * Time.deltaTime;
        transform.localScale = escalaY;

        Vector3 escalaZ = transform.localScale;
        escalaZ.z = transform.localScale.z + ValorAumento * Time.deltaTime;
        transform.localScale = escalaZ;

        // Turns 50 degrees per second; the flag only picks the sign of the turn.
        if (RotacionIzquierda)
            transform.Rotate(Vector3.up * 50f * Time.deltaTime);
        else
            transform.Rotate(-Vector3.up * 50f * Time.deltaTime);
    }
}
