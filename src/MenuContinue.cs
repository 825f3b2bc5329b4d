/*
 * Continue button. Start seeds NivelActual with vNombreEscenaDefault when the key is absent and
 * caches its value. A click plays this object's clip, waits its length and loads that cached
 * scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MenuContinue : MonoBehaviour
{
    public string vNombreEscenaDefault;
    private string vNombreEscenaActual;
    // Use this for initialization
    public virtual void Start()
    {
        if(!PlayerPrefs.HasKey("NivelActual"))
        {
            PlayerPrefs.SetString("NivelActual",vNombreEscenaDefault);
            PlayerPrefs.Save();
        }

        // The name is read only once, so a change to the key later in this scene is not seen by
        // OnMouseDown.
        vNombreEscenaActual = PlayerPrefs.GetString("NivelActual");
    }

    public virtual IEnumerator OnMouseDown()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel(vNombreEscenaActual);
    }

}
