/*
 * Plays this object's AudioSource once, when the component starts.
 */
using System;

[System.Serializable]
public class PlayAudioOnStart : UnityEngine.MonoBehaviour
{
    public PlayAudioOnStart()
    {
    }

    public virtual void Start()
    {
        audio.Play();
    }
}
