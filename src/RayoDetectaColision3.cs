/*
 * Uses the same firing loop as the forward/backward variant, except the ray points world down or
 * up according to vRayoAbajo. The launch velocity still uses the local (0, vAlturaY,
 * velocidadProyectil) vector, negated when vRayoAbajo is true. The shot therefore leaves mainly
 * along the local z axis, not along the ray.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RayoDetectaColision3 : MonoBehaviour
{
    public float vDistancia;
    public Vector3 vDireccion;
    public bool vRayoAbajo;
    public int vAlturaY;
    public Rigidbody proyectilBala1;
    private Rigidbody bala;
    public float velocidadProyectil;
    private int vTiempoEspera;
    public int vFrameDefaultEspera;

    public RayoDetectaColision3()
    {
        this.vDistancia = 1.5F;
        this.vRayoAbajo = true;
        this.vAlturaY = 5;
        this.velocidadProyectil = 20F;
        this.vTiempoEspera = 24;
        this.vFrameDefaultEspera = 24;
    }

    public void Start()
    {
        // The flag is read once for the ray. Changing vRayoAbajo after Start flips the launch sign
        // but not the ray direction.
        if (this.vRayoAbajo)
        {
            this.vDireccion = Vector3.down;
            return;
        }
        this.vDireccion = Vector3.up;
    }

    public void FixedUpdate()
    {
        --this.vTiempoEspera;
        Debug.DrawRay(this.transform.position, this.vDistancia * this.vDireccion, Color.cyan);
        // Fires only when something lies within vDistancia along the ray and the countdown,
        // starting at 24, has dropped below zero.
        if (Physics.Raycast(this.transform.position, this.vDireccion, this.vDistancia) && this.vTiempoEspera < 0)
        {
            this.bala = (Rigidbody) UnityEngine.Object.Instantiate(this.proyectilBala1, this.transform.position, this.transform.rotation);
            // The projectile ignores collisions with the shooter's root collider.
            Physics.IgnoreCollision(this.bala.collider, this.transform.root.collider, true);
            if (this.vRayoAbajo)
            {
                this.audio.Play();
                // With the defaults, the local velocity is (0,-5,-20), pointing downward and
                // backward.
                this.bala.velocity = this.transform.TransformDirection(-new Vector3(0, this.vAlturaY, this.velocidadProyectil));
            }
            else
            {
                this.audio.Play();
                this.bala.velocity = this.transform.TransformDirection(new Vector3(0, this.vAlturaY, this.velocidadProyectil));
            }
            // Restarts the delay, so the next shot needs at least vFrameDefaultEspera+1 steps.
            this.vTiempoEspera = this.vFrameDefaultEspera;
        }
    }
}
