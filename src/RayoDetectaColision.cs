/*
 * Each physics step casts a short ray from the object and checks a frame countdown. When the ray
 * hits and the countdown has passed, it spawns a projectile, plays a sound and launches it. The
 * countdown then restarts, so with the default of 24 there is at most one shot per 25 steps.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RayoDetectaColision : MonoBehaviour
{
    public float vDistancia;
    private Vector3 vDireccion;
    public Rigidbody proyectilBala1;
    private Rigidbody bala;
    public float velocidadProyectil;
    private int vTiempoEspera;
    public int vFrameDefaultEspera;

    public RayoDetectaColision()
    {
        this.vDistancia = 1.5F;
        this.vDireccion = Vector3.back;
        this.velocidadProyectil = 20F;
        this.vTiempoEspera = 24;
        this.vFrameDefaultEspera = 24;
    }

    public void FixedUpdate()
    {
        --this.vTiempoEspera;
        Debug.DrawRay(this.transform.position, this.vDistancia * this.vDireccion, Color.cyan);
        // The ray uses world Vector3.back, not the object's facing. The countdown goes 24 to -1
        // before the first shot.
        if (Physics.Raycast(this.transform.position, this.vDireccion, this.vDistancia) && this.vTiempoEspera < 0)
        {
            this.bala = (Rigidbody) UnityEngine.Object.Instantiate(this.proyectilBala1, this.transform.position, this.transform.rotation);
            // Keeps the new projectile from colliding with the shooter's root collider.
            Physics.IgnoreCollision(this.bala.collider, this.transform.root.collider, true);
            this.audio.Play();
            // The local (0,5,speed) vector is negated and turned into world space. With speed 20,
            // the bullet moves at local (0,-5,-20).
            this.bala.velocity = this.transform.TransformDirection(-new Vector3(0, 5, this.velocidadProyectil));
            this.vTiempoEspera = this.vFrameDefaultEspera;
        }
    }
}
