/*
 * On click, plays the attached sound, waits for its full length, then quits the application.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Salir : MonoBehaviour
{
    public IEnumerator OnMouseDown()
    {
        this.audio.Play();
        yield return new WaitForSeconds(this.audio.clip.length);
        Application.Quit();
    }
}
