/*
 * Turns a player death into a scripted burst. When a collider tagged Player enters this trigger,
 * an explosion and five body pieces (a body, two legs and two arms, from three prefabs) spawn two
 * units above the player. Each piece is flung with its own velocity and expires after two seconds.
 * The player object is then removed and GestionPartida.EliminarVida is raised.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorDeMuertePlayer : MonoBehaviour
{
    public GameObject Explosion;
    public GameObject Pierna_Player;
    public GameObject Brazo_Player;
    public GameObject Cuerpo_Player;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // All spawns share one point, the player's position raised by 2 on Y, so a player at
            // (10, 0, 5) puts every object at (10, 2, 5).
            Instantiate(Explosion,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            var CuerpoInstanciado = (GameObject) Instantiate(Cuerpo_Player,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            // ForceMode.VelocityChange adds the vector directly as velocity and ignores the
            // piece's mass. The piece spawns with identity rotation, so its local axes match world
            // axes and this body moves 15, 20 and 8 units per second on X, Y and Z. The prefab
            // must carry a Rigidbody for this access.
            CuerpoInstanciado.rigidbody.AddRelativeForce(new Vector3(15, 20, 8), ForceMode.VelocityChange);
            Destroy(CuerpoInstanciado, 2);
            var PiernaIzq = (GameObject) Instantiate(Pierna_Player,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            PiernaIzq.rigidbody.AddRelativeForce(new Vector3(-30, 20, 4), ForceMode.VelocityChange);
            Destroy(PiernaIzq, 2);
            // The same leg prefab is instantiated twice, and the two copies differ only in their
            // launch vectors.
            var PiernaDcha = (GameObject) Instantiate(Pierna_Player,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            PiernaDcha.rigidbody.AddRelativeForce(new Vector3(50, 20, -3), ForceMode.VelocityChange);
            Destroy(PiernaDcha, 2);
            var BrazoIzq = (GameObject) Instantiate(Brazo_Player,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            BrazoIzq.rigidbody.AddRelativeForce(new Vector3(-40, 20, 4), ForceMode.VelocityChange);
            Destroy(BrazoIzq, 2);
            var BrazoDcho = (GameObject) Instantiate(Brazo_Player,
                new Vector3(other.gameObject.transform.position.x,
                    other.gameObject.transform.position.y + 2,
                    other.gameObject.transform.position.z),
                Quaternion.identity);
            BrazoDcho.rigidbody.AddRelativeForce(new Vector3(4, 20, -40), ForceMode.VelocityChange);
            Destroy(BrazoDcho, 2);
            Destroy(other.gameObject);
            GestionPartida.EliminarVida = true;
        }
    }

    public virtual void Main()
    {
    }
}
