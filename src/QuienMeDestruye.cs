/*
 * When a trigger collider enters, compares its tag with the tag of each vMisDestructores entry. On
 * a match, spawns vEfectoDestruccion at this object's position and rotation, then destroys this
 * object.
 */
using System;

[System.Serializable]
public class QuienMeDestruye : UnityEngine.MonoBehaviour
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
