/*
 * On click, plays this object's clip, waits for its length, then loads the scene named
 * MenuNiveles.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MenuNiveles : MonoBehaviour
{
    public virtual IEnumerator OnMouseDown()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel("MenuNiveles");
    }    
}
