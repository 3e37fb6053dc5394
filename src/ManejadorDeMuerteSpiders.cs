/*
 * Kills a spider when its character controller runs into an object tagged Bomba. It raises the
 * shared spider-death flag and the flag for its own numbered tag, spawns an explosion two units
 * above itself, then destroys both itself and the bomb.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorDeMuerteSpiders : MonoBehaviour
{
    public GameObject Explosion;

    /// <summary>
    /// OnControllerColliderHit fires only while this object's CharacterController is moving, so a
    /// bomb striking a spider that is standing still does not reach here.
    /// </summary>
    public virtual void OnControllerColliderHit(ControllerColliderHit other)
    {
        if (other.gameObject.tag == "Bomba")
        {
            GestionPartida.Spider_Muerta = true;
            if (gameObject.tag == "Spider_1")
            {
                GestionPartida.Numero_Spider_1_Muerta = true;
                Instantiate(Explosion,
                    new Vector3(transform.position.x,
                        transform.position.y + 2,
                        transform.position.z),
                    Quaternion.identity);
            }
            else if (gameObject.tag == "Spider_2")
            {
                GestionPartida.Numero_Spider_2_Muerta = true;
                Instantiate(Explosion,
                    new Vector3(transform.position.x,
                        transform.position.y + 2,
                        transform.position.z),
                    Quaternion.identity);
            }
            else if (gameObject.tag == "Spider_3")
            {
                GestionPartida.Numero_Spider_3_Muerta = true;
                Instantiate(Explosion,
                    new Vector3(transform.position.x,
                        transform.position.y + 2,
                        transform.position.z),
                    Quaternion.identity);
            }
            else if (gameObject.tag == "Spider_4")
            {
                GestionPartida.Numero_Spider_4_Muerta = true;
                Instantiate(Explosion,
                    new Vector3(transform.position.x,
                        transform.position.y + 2,
                        transform.position.z),
                    Quaternion.identity);
            }
            // A spider whose tag matches none of Spider_1 to Spider_4 still sets Spider_Muerta and
            // is destroyed here, but it spawns no explosion.
            Destroy(gameObject);
            Destroy(((GameObject) other.gameObject));
        }
    }

    public virtual void Main()
    {
    }
}
