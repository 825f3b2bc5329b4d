/*
 * Toggles a sound setting stored under the PlayerPrefs key SonidoOnOff and shows the matching
 * texture. Start loads the stored string into vSonidoOnOff, then calls fSonidoOnOff once to apply
 * it, and each click calls it again. vSonidoOnOff holds the state to show next. fSonidoOnOff
 * inverts the flag after showing, so the flag always holds the opposite of what is displayed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SonidoOnOff : MonoBehaviour
{
    public Texture vGuiTextureAudioOff;
    public Texture vGuiTextureAudioOn;
    private bool vSonidoOnOff;
    private string vSonidoOnOffAux;

    public SonidoOnOff()
    {
        this.vSonidoOnOff = true;
        this.vSonidoOnOffAux = "On";
    }

    public void Start()
    {
        if (!PlayerPrefs.HasKey("SonidoOnOff"))
        {
            PlayerPrefs.SetString("SonidoOnOff", this.vSonidoOnOffAux);
            this.vSonidoOnOff = true;
            PlayerPrefs.Save();
        }
        else
        {
            this.vSonidoOnOffAux = PlayerPrefs.GetString("SonidoOnOff");
        }
        // Any stored value other than exactly "On" is treated as off.
        if (this.vSonidoOnOffAux != "On")
        {
            this.vSonidoOnOff = false;
        }
        else
        {
            this.vSonidoOnOff = true;
        }
        this.fSonidoOnOff();
    }

    public void OnMouseDown()
    {
        this.fSonidoOnOff();
    }

    public void fSonidoOnOff()
    {
        // Example: stored "On" makes the flag true. This call then shows the On texture, sets the
        // flag to false and saves "On". The next click shows Off and saves "Off".
        if (this.vSonidoOnOff)
        {
            this.gameObject.guiTexture.texture = this.vGuiTextureAudioOn;
            this.vSonidoOnOff = false;
            this.vSonidoOnOffAux = "On";
        }
        else
        {
            this.gameObject.guiTexture.texture = this.vGuiTextureAudioOff;
            this.vSonidoOnOff = true;
            this.vSonidoOnOffAux = "Off";
        }
        // Saves the state just displayed, so the stored string matches the texture.
        PlayerPrefs.SetString("SonidoOnOff", this.vSonidoOnOffAux);
        PlayerPrefs.Save();
        // The sound plays on every call, including the call from Start.
        this.audio.Play();
    }
}
