/*
 * The same guarded wall as ParedConGuardias, plus a break effect. When the hit count reaches
 * vCantidadDisparosSoporta, it spawns vEfectoDestruccion at the wall's position and rotation and
 * plays the clone's audio. The clone is removed after vTiempoDestruccionEfecto seconds, while the
 * wall itself is destroyed at once.
 */
using System;
using UnityEngine;

[Serializable]
public class ParedConGuardias_Fx : MonoBehaviour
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
    public GameObject vEfectoDestruccion;
    public float vTiempoDestruccionEfecto = 0.5f;
    private string vNombreCloneFxDestruccion;
    // Use this for initialization
    public virtual void Start()
    {
        // Every guard field must be assigned, even for walls that check only one guard, because
        // all four tags are read here.
        vTagGuardia1 = vGuardia1.tag;
        vTagGuardia2 = vGuardia2.tag;
        vTagGuardia3 = vGuardia3.tag;
        vTagGuardia4 = vGuardia4.tag;

    }

    public virtual void OnCollisionEnter(Collision vObjChoca)
    {
        // Guards are checked by tag on every collision, whatever collided. Once the flag is false
        // it is never set back to true, so later guards with those tags do not restore protection.
        if (vCantidadGuardias1_4 == 1 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 2 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 3 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null && GameObject.FindGameObjectWithTag(vTagGuardia3) == null)
            vHayGuardias = false;
        if (vCantidadGuardias1_4 == 4 && GameObject.FindGameObjectWithTag(vTagGuardia1) == null && GameObject.FindGameObjectWithTag(vTagGuardia2) == null && GameObject.FindGameObjectWithTag(vTagGuardia3) == null && GameObject.FindGameObjectWithTag(vTagGuardia4) == null)
            vHayGuardias = false;
        // Only objects whose name exactly matches vNombreBala add a hit, and only after the guards
        // are gone. For example, with vCantidadDisparosSoporta set to 3, the third such hit
        // triggers the effect and destruction.
        if (!(vHayGuardias) && vObjChoca.gameObject.name == vNombreBala)
        {
            vCantidadImpactos++;
            if (vCantidadDisparosSoporta == vCantidadImpactos)
            {
                // vEfectoDestruccion must carry an AudioSource, because the clone's audio
                // component is played next.
                GameObject vCloneFxDestruccion = (GameObject)UnityEngine.Object.Instantiate(vEfectoDestruccion, transform.position, transform.rotation);
                // Play is called on the spawned clone.
                vCloneFxDestruccion.audio.Play();
                vNombreCloneFxDestruccion = vCloneFxDestruccion.name;
                // The clone just made is the one timed out, even with several walls breaking.
                UnityEngine.Object.Destroy(vCloneFxDestruccion,vTiempoDestruccionEfecto);
                // The wall is removed immediately, while the clone keeps playing until its timed
                // destroy.
                UnityEngine.Object.Destroy(gameObject);
            }
            
        }

    }
}
