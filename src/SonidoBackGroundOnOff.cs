/*
 * Plays the attached audio at Start unless the PlayerPrefs string SonidoOnOff is "Off". When the
 * key is missing, it is created with "On" and the audio plays.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SonidoBackGroundOnOff : MonoBehaviour
{
    private string vSonidoOnOffAux;

    public SonidoBackGroundOnOff()
    {
        this.vSonidoOnOffAux = "On";
    }

    public void Start()
    {
        if (!PlayerPrefs.HasKey("SonidoOnOff"))
        {
            PlayerPrefs.SetString("SonidoOnOff", this.vSonidoOnOffAux);
            PlayerPrefs.Save();
        }
        else
        {
            this.vSonidoOnOffAux = PlayerPrefs.GetString("SonidoOnOff");
        }
        // Any stored value other than exactly "Off", including an empty one, lets the sound play.
        if (this.vSonidoOnOffAux != "Off")
        {
            this.audio.Play();
        }
    }
}
