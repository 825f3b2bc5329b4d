/*
 * Shows a random texture from vImagenes on this object's GUITexture at Start and on every click.
 * Each pick is applied after half a second.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SeleccionAleatoriaMuestraSugerencias : MonoBehaviour
{
    public Texture[] vImagenes;
    private int vImagenInicial;
    private int vImagenActual;

    public void Start()
    {
        this.vImagenInicial = 0;
        this.StartCoroutine(this.fSetRandom());
    }

    public void OnMouseDown()
    {
        this.StartCoroutine(this.fSetRandom());
    }

    public IEnumerator fSetRandom()
    {
        // Range with int arguments excludes the maximum, so the index runs from 0 to Length-1.
        // Each click starts a separate coroutine, and the last one to finish decides the texture.
        this.vImagenActual = UnityEngine.Random.Range(this.vImagenInicial, this.vImagenes.Length);
        yield return new WaitForSeconds(0.5F);
        this.gameObject.guiTexture.texture = this.vImagenes[this.vImagenActual];
    }
}
