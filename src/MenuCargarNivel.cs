/*
 * When this object's collider is clicked, it plays its clip, waits for the clip's length, then
 * loads the scene named vNombreNivelCargar.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MenuCargarNivel : MonoBehaviour
{
    public string vNombreNivelCargar;
    public virtual IEnumerator OnMouseDown()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel(vNombreNivelCargar);
    }    
}
