/*
 * When this object hits an object named exactly Terreno, it schedules its own destruction in 0.3
 * seconds and requests the scene with build index vNivelACargar.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerAutoDestruccion : MonoBehaviour
{
    public int vNivelACargar;
    public virtual void OnCollisionEnter(Collision vObjChoca)
    {
        if (vObjChoca.gameObject.name == "Terreno")
        {
            UnityEngine.Object.Destroy(gameObject, 0.3f);
            Application.LoadLevel(vNivelACargar);
        }

    }
}
