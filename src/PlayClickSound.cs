/*
 * Plays the attached audio source on click, then waits for the clip's length.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PlayClickSound : MonoBehaviour
{
    public IEnumerator OnMouseDown()
    {
        this.audio.Play();
        yield return new WaitForSeconds(this.audio.clip.length);
    }
}
