/*
 * On click, adds one to the static counter Conteo.vConteo, sets vAudio as the clip and plays it,
 * then waits for the clip's length.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PuntoAdicional : MonoBehaviour
{
    public AudioClip vAudio;
    private AudioSource vAudioSource;

    public IEnumerator OnMouseDown()
    {
        ++Conteo.vConteo;
        this.audio.clip = this.vAudio;
        // The clip is assigned both through the audio shortcut and through the looked-up
        // AudioSource.
        this.vAudioSource = (AudioSource) this.GetComponent("AudioSource");
        this.vAudioSource.clip = this.vAudio;
        this.audio.Play();
        yield return new WaitForSeconds(this.audio.clip.length);
    }
}
