/*
 * Runs OnTriggerEnter as a coroutine that compares the entering collider's tag with each
 * vMisDestructores entry. On a match, it spawns the effect, plays vAudioChoque on this object's
 * AudioSource, waits 0.3 s and then destroys this object.
 */
using System;

[System.Serializable]
public class QuienMeDestruyeSonidoChoque : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject vEfectoDestruccion;
    public UnityEngine.GameObject[] vMisDestructores;
    public UnityEngine.AudioClip vAudioChoque;

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider vObjChoca)
    {
        for (int i = 0; i < vMisDestructores.Length; i++)
        {
           if (vObjChoca.gameObject.tag == vMisDestructores[i].gameObject.tag)
            {
                UnityEngine.Object.Instantiate(vEfectoDestruccion, transform.position, transform.rotation);
                audio.clip = vAudioChoque;
                audio.Play();
                // The wait gives the clip time to start before the object and its AudioSource are
                // removed.
                yield return new UnityEngine.WaitForSeconds(0.3f);
                UnityEngine.Object.Destroy(transform.gameObject);
            }
        }
    }
}
