/*
 * Main menu. Start makes sure PlayerPrefs holds a saved level name under NivelActual, seeding it
 * with vNombreEscenaDefault, caches that name and then plays this object's clip. OnGUI draws
 * buttons that load the default scene, the cached saved scene, or the scene named MenuNiveles.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
    public Texture vBttTexture1;
    public Texture vBttTexture2;
    public Texture vBttTexture3;
    public Texture vBttTexture4;
    private int AlturaBoton = 100;
    private int AnchuraBoton = 80;    
    private int AnchuraBotonMenu = 600;
    public int vVerticalBtnsColores;
    public string vNombreEscenaDefault;
    private string vNombreEscenaActual;
    // Use this for initialization
    public virtual IEnumerator Start()
    {
        if(!PlayerPrefs.HasKey("NivelActual"))
        {
            PlayerPrefs.SetString("NivelActual",vNombreEscenaDefault);
            PlayerPrefs.Save();
        }

        // The saved level is read before the intro clip, so LAST works while it plays.
        vNombreEscenaActual = PlayerPrefs.GetString("NivelActual");

        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);

    }

    public virtual void OnGUI()
    {
        // Buttons are placed relative to a quarter of the screen width. On a 1024-pixel-wide
        // screen the three top buttons start at x 56, 356 and 656, and vVerticalBtnsColores shifts
        // them down from mid-height.
        if (GUI.Button(new Rect((Screen.width / 4) - 200, (Screen.height / 2) + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), "NEW"))
            Application.LoadLevel(vNombreEscenaDefault);
        if (GUI.Button(new Rect((Screen.width / 4) + 100, (Screen.height / 2) + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTexture2))
        {
        }

        if (GUI.Button(new Rect((Screen.width / 4) + 400, (Screen.height / 2) + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), "LAST"))
            Application.LoadLevel(vNombreEscenaActual);

        if (GUI.Button(new Rect((Screen.width / 4) - 200, (Screen.height / 2) + 100, AnchuraBotonMenu, AlturaBoton), "MENU DE NIVELES"))
            Application.LoadLevel("MenuNiveles");
    }
}
