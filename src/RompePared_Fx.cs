/*
 * Counts hits the same way as the plain wall breaker. When the limit is reached, it spawns
 * vEfectoDestruccion at the wall's position and rotation and plays that copy's audio. It then
 * schedules the copy's removal after vTiempoDestruccionEfecto seconds and destroys the wall.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RompePared_Fx : MonoBehaviour
{
    public string vNombreBala;
    public int vCantidadDisparosSoporta;
    private int vCantidadImpactos;
    public GameObject vEfectoDestruccion;
    public float vTiempoDestruccionEfecto;
    private string vNombreCloneFxDestruccion;

    public RompePared_Fx()
    {
        this.vCantidadDisparosSoporta = 1;
        this.vTiempoDestruccionEfecto = 0.5F;
    }

    public void OnCollisionEnter(Collision vObjChoca)
    {
        // The name comparison is exact. Unity adds "(Clone)" to instantiated names, so vNombreBala
        // must use that form for spawned bullets.
        if (vObjChoca.gameObject.name == this.vNombreBala)
        {
            ++this.vCantidadImpactos;
            // This is an equality test: with the default limit of 1, the first matching hit breaks
            // the wall.
            if (this.vCantidadDisparosSoporta == this.vCantidadImpactos)
            {
                // Plays the audio on the spawned copy and times out that same copy.
                GameObject vCloneFxDestruccion = (GameObject)UnityEngine.Object.Instantiate(this.vEfectoDestruccion, this.transform.position, this.transform.rotation);
                vCloneFxDestruccion.audio.Play();
                this.vNombreCloneFxDestruccion = vCloneFxDestruccion.name;
                // With the default 0.5 seconds, the effect object and its audio are removed half a
                // second after the wall breaks.
                UnityEngine.Object.Destroy(vCloneFxDestruccion, this.vTiempoDestruccionEfecto);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
