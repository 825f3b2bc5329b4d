/*
 * New-game button. A click clears the saved NivelActual key, plays this object's clip, waits for
 * its length and loads vNombreNivelCargar.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NuevaPartida : MonoBehaviour
{
    public string vNombreNivelCargar;
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual IEnumerator OnMouseDown()
    {
        if (PlayerPrefs.HasKey("NivelActual"))
        {
            // With the key gone, Menu and MenuContinue reseed it with their default scene name the
            // next time their Start runs.
            PlayerPrefs.DeleteKey("NivelActual");
            PlayerPrefs.Save();
        }

        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel(vNombreNivelCargar);
    }    
}
