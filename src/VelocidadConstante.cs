/*
 * Holds the rigidbody's X velocity at vVelocidadConstantePlayer and lets a click boost it for a
 * while. Start sets the X velocity. FixedUpdate reapplies it every vFrameDefaultEspera+1 steps if
 * it has drifted, except during a boost. OnMouseDown raises the boost flag, plays audio, spawns
 * vEfectoDestruccion and sets X to vVelocidadAcelerada. It clears the flag after
 * vTiempoAceleracion seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class VelocidadConstante : MonoBehaviour
{
    public int vVelocidadConstantePlayer;
    public int vTiempoEspera;
    public int vFrameDefaultEspera;
    private bool vAcelera;
    public int vVelocidadAcelerada;
    public float vTiempoAceleracion;
    public GameObject vEfectoDestruccion;

    public VelocidadConstante()
    {
        this.vVelocidadConstantePlayer = 1;
        this.vTiempoEspera = 24;
        this.vFrameDefaultEspera = 24;
        this.vVelocidadAcelerada = 6;
        this.vTiempoAceleracion = 1F;
    }

    public void Start()
    {
        var velocity = this.gameObject.rigidbody.velocity;
        // Only X is changed. Y and Z keep whatever the rigidbody already had.
        velocity.x = this.vVelocidadConstantePlayer;
        this.gameObject.rigidbody.velocity = velocity;
    }

    public void FixedUpdate()
    {
        --this.vTiempoEspera;
        // During a boost the countdown keeps falling without a reset, so the first step after the
        // boost corrects the speed at once.
        if (this.vTiempoEspera < 0 && !this.vAcelera)
        {
            // Exact float comparison: with the default 1, an X of exactly 1.0 is left alone and
            // anything else is reset.
            if (this.gameObject.rigidbody.velocity.x != this.vVelocidadConstantePlayer)
            {
                var velocity = this.gameObject.rigidbody.velocity;
                velocity.x = this.vVelocidadConstantePlayer;
                this.gameObject.rigidbody.velocity = velocity;
            }
            this.vTiempoEspera = this.vFrameDefaultEspera;
        }
    }

    public IEnumerator OnMouseDown()
    {
        this.vAcelera = true;
        this.audio.Play();
        UnityEngine.Object.Instantiate(this.vEfectoDestruccion, this.transform.position, this.transform.rotation);
        var velocity = this.gameObject.rigidbody.velocity;
        // The default boost is 6 on X for 1 second. Y and Z are kept.
        velocity.x = this.vVelocidadAcelerada;
        this.gameObject.rigidbody.velocity = velocity;
        yield return new WaitForSeconds(this.vTiempoAceleracion);
        this.vAcelera = false;
    }
}
