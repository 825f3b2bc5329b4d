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

    /// <summary>
    /// Like RompePared, but spawns an effect and removes it after vTiempoDestruccionEfecto seconds.
    /// </summary>
    public void OnCollisionEnter(Collision vObjChoca)
    {
        if (vObjChoca.gameObject.name == this.vNombreBala)
        {
            ++this.vCantidadImpactos;
            if (this.vCantidadDisparosSoporta == this.vCantidadImpactos)
            {
                UnityEngine.Object.Instantiate(this.vEfectoDestruccion, this.transform.position, this.transform.rotation);
                // Plays the audio on the prefab reference, not on the spawned copy.
                this.vEfectoDestruccion.audio.Play();
                // Find returns one object with the clone name. With several effects in the scene,
                // it may not be the one just made.
                this.vNombreCloneFxDestruccion = this.vEfectoDestruccion.name + "(Clone)";
                UnityEngine.Object.Destroy(GameObject.Find(this.vNombreCloneFxDestruccion), this.vTiempoDestruccionEfecto);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
