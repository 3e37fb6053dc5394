/*
 * Acts as a large blast area. Any collider tagged Spider_1 to Spider_4 that enters this trigger
 * sets Spider_Muerta and that spider's numbered flag, spawns an explosion and is destroyed, while
 * other tags are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorExplosionGrande : MonoBehaviour
{
    public GameObject Explosion;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Spider_1")
        {
            GestionPartida.Spider_Muerta = true;
            GestionPartida.Numero_Spider_1_Muerta = true;
            // The explosion is placed two units above this blast object, not above the spider, so
            // several kills stack their explosions at the same spot.
            Instantiate(Explosion,
                new Vector3(transform.position.x,
                    transform.position.y + 2,
                    transform.position.z),
                Quaternion.identity);
            // Only the spider is destroyed, so one blast object can kill every spider that enters
            // it for as long as the blast exists.
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "Spider_2")
        {
            GestionPartida.Spider_Muerta = true;
            GestionPartida.Numero_Spider_2_Muerta = true;
            Instantiate(Explosion,
                new Vector3(transform.position.x,
                    transform.position.y + 2,
                    transform.position.z),
                Quaternion.identity);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "Spider_3")
        {
            GestionPartida.Spider_Muerta = true;
            GestionPartida.Numero_Spider_3_Muerta = true;
            Instantiate(Explosion,
                new Vector3(transform.position.x,
                    transform.position.y + 2,
                    transform.position.z),
                Quaternion.identity);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "Spider_4")
        {
            GestionPartida.Spider_Muerta = true;
            GestionPartida.Numero_Spider_4_Muerta = true;
            Instantiate(Explosion,
                new Vector3(transform.position.x,
                    transform.position.y + 2,
                    transform.position.z),
                Quaternion.identity);
            Destroy(other.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
