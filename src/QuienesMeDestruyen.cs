/*
 * Spawns vEfectoDestruccion at this object's position and rotation, and destroys the object, when
 * an entering collider carries the tag of any vMisDestructores entry. A tag listed twice spawns
 * the effect twice, because Destroy waits until the frame ends.
 */
using System;

[System.Serializable]
public class QuienesMeDestruyen : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject vEfectoDestruccion;
    public UnityEngine.GameObject[] vMisDestructores;

    public virtual void OnTriggerEnter(UnityEngine.Collider vObjChoca)
    {
        for (int i = 0; i < vMisDestructores.Length; i++)
        {
            if (vObjChoca.gameObject.tag == vMisDestructores[i].gameObject.tag)
            {
                UnityEngine.Object.Instantiate(vEfectoDestruccion, transform.position, transform.rotation);
                UnityEngine.Object.Destroy(transform.gameObject);
            }
        }
    }
}
