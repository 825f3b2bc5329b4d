/*
 * Counts collisions from objects whose name equals vNombreBala. Destroys this object when the
 * count reaches vCantidadDisparosSoporta.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RompePared : MonoBehaviour
{
    public string vNombreBala;
    public int vCantidadDisparosSoporta;
    private int vCantidadImpactos;

    public RompePared()
    {
        this.vCantidadDisparosSoporta = 1;
    }

    public void OnCollisionEnter(Collision vObjChoca)
    {
        if (vObjChoca.gameObject.name == this.vNombreBala)
        {
            ++this.vCantidadImpactos;
            // This is an equality test: with a limit of 3, the wall breaks on the third hit, and a
            // limit of 0 or less never matches.
            if (this.vCantidadDisparosSoporta == this.vCantidadImpactos)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
