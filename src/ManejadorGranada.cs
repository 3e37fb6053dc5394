/*
 * Drives a thrown grenade. While UseRotation is set, it spins on all three world axes at 50
 * degrees per second. It destroys itself after ten seconds if it hits nothing, and on its first
 * collision it spawns SplashObject at the first contact point and disappears.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorGranada : MonoBehaviour
{
    public GameObject SplashObject;
    private float nTime;
    public bool UseRotation;

    public ManejadorGranada()
    {
        nTime = 10f;
        UseRotation = true;
    }

    public virtual void Start()
    {
        Destroy(gameObject, nTime);
    }

    public virtual void Update()
    {
        if (UseRotation)
        {
            transform.Rotate(Vector3.right, 50 * Time.deltaTime, Space.World);
            transform.Rotate(Vector3.up, 50 * Time.deltaTime, Space.World);
            transform.Rotate(Vector3.forward, 50 * Time.deltaTime, Space.World);
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        ContactPoint contact = other.contacts[0];
        Vector3 pos = contact.point;
        Quaternion rot = Quaternion.identity;
        // With rotation on, the splash's forward axis is turned to face along the surface normal.
        if (UseRotation == true) rot = Quaternion.FromToRotation(Vector3.forward, contact.normal);
        Instantiate(SplashObject, pos, rot);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
