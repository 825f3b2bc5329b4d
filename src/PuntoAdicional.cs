using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A click adds one to the shared static counter, then plays the clip.
/// </summary>
[System.Serializable]
public class PuntoAdicional : MonoBehaviour
{
    public AudioClip vAudio;
    private AudioSource vAudioSource;

    /// <summary>
    /// The counter goes up before the sound, so quick clicks each count even while the clip is
    /// still playing.
    /// </summary>
    public IEnumerator OnMouseDown()
    {
        ++Conteo.vConteo;
        this.audio.clip = this.vAudio;
        var audioSource = (AudioSource) this.GetComponent("AudioSource");
        this.vAudioSource = audioSource;
        var audioClip = this.vAudio;
        this.vAudioSource.clip = audioClip;
        this.audio.Play();
        yield return new WaitForSeconds(this.audio.clip.length);
    }
}
