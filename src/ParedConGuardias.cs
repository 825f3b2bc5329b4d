/*
 * A wall that breaks after vCantidadDisparosSoporta bullet hits, counting hits only once its
 * guards are gone. Start caches the tags of the four guard objects. Each collision first checks,
 * by tag, whether any of the first vCantidadGuardias1_4 guards still exists; once none is found,
 * vHayGuardias stays false for the rest of the wall's life.
 */
using System;
using UnityEngine;

[Serializable]
public class ParedConGuardias : MonoBehaviour
{
    public string vNombreBala;
    public byte vCantidadDisparosSoporta = 1;
    private byte vCantidadImpactos = 0;
    public byte vCantidadGuardias1_4 = 1;
    private bool vHayGuardias = true;
    public GameObject vGuardia1;
    public GameObject vGuardia2;
    public GameObject vGuardia3;
    public GameObject vGuardia4;
    private string vTagGuardia1;
    private string vTagGuardia2;
    private string vTagGuardia3;
    private string vTagGuardia4;
    // Use this for initialization
    public virtual void Start()
    {
        // All four guard fields must be assigned even when fewer guards are checked, because each
        // one's tag is read here.
        vTagGuardia1 = vGuardia1.tag;
        vTagGuardia2 = vGuardia2.tag;
        vTagGuardia3 = vGuardia3.tag;
        vTagGuardia4 = vGuardia4.tag;

    }

    public virtual void OnCollisionEnter(Collision vObjChoca)
    {
        // A guard counts as present while any object with its tag exists, and any colliding object
        // triggers this check. A guard count outside 1 to 4 never clears the flag.
        if (vCantidadGuardias1_4 == 1 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 2 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 3 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null && GameObject.FindGameObjectWithTag(vTagGuardia3) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 4 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null && GameObject.FindGameObjectWithTag(vTagGuardia3) == null && GameObject.FindGameObjectWithTag(vTagGuardia4) == null)
            vHayGuardias = false;
        // Bullets are recognised by exact GameObject name, and hits that land while guards remain
        // are not counted. For example, with vCantidadDisparosSoporta set to 2, the second
        // matching hit after the guards fall destroys the wall.
        if (!(vHayGuardias) && vObjChoca.gameObject.name == vNombreBala)
        {
            vCantidadImpactos++;
            if (vCantidadDisparosSoporta == vCantidadImpactos)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            
        }

    }
}
