/*
 * Briefly shows a copy of a prefab: ActivarGUIPlayer, when run as a coroutine, spawns it at this
 * object's position and rotation and destroys it half a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ManejadorGUIPuntuacion500 : MonoBehaviour
{
    public GameObject ObjetoGUIPlayer;

    public virtual void Start()
    {
    }

    public virtual IEnumerator ActivarGUIPlayer()
    {
        GameObject Obj = (GameObject) Instantiate(ObjetoGUIPlayer, transform.position,
            transform.rotation);
        yield return new WaitForSeconds(0.5f);
        Destroy(Obj);
    }

    public virtual void Main()
    {
    }
}
