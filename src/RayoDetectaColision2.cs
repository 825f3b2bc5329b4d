/*
 * A ray trigger that fires projectiles, with direction chosen by vRayoAtras. Backward rays launch
 * along the negated local offset, forward rays along the positive one. Start sets vDireccion from
 * the flag and overwrites any Inspector value. Each FixedUpdate counts down frames and fires only
 * when the ray hits and the countdown is below zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RayoDetectaColision2 : MonoBehaviour
{
    public float vDistancia;
    public Vector3 vDireccion;
    public bool vRayoAtras;
    public int vAlturaY;
    public Rigidbody proyectilBala1;
    private Rigidbody bala;
    public float velocidadProyectil;
    private int vTiempoEspera;
    public int vFrameDefaultEspera;

    public RayoDetectaColision2()
    {
        this.vDistancia = 1.5F;
        this.vRayoAtras = true;
        this.vAlturaY = 5;
        this.velocidadProyectil = 20F;
        this.vTiempoEspera = 24;
        this.vFrameDefaultEspera = 24;
    }

    public void Start()
    {
        // The flag is read here once for the ray. Changing vRayoAtras after Start flips the launch
        // velocity in FixedUpdate but not the ray direction.
        if (this.vRayoAtras)
        {
            this.vDireccion = Vector3.back;
            return;
        }
        this.vDireccion = Vector3.forward;
    }

    public void FixedUpdate()
    {
        --this.vTiempoEspera;
        Debug.DrawRay(this.transform.position, this.vDistancia * this.vDireccion, Color.cyan);
        // The ray is cast along world axes, while the launch velocity below uses the object's
        // local axes.
        if (Physics.Raycast(this.transform.position, this.vDireccion, this.vDistancia) && this.vTiempoEspera < 0)
        {
            this.bala = (Rigidbody) UnityEngine.Object.Instantiate(this.proyectilBala1, this.transform.position, this.transform.rotation);
            // Keeps the projectile from colliding with the root collider of the shooter.
            Physics.IgnoreCollision(this.bala.collider, this.transform.root.collider, true);
            if (this.vRayoAtras)
            {
                this.audio.Play();
                // Backward case: with vAlturaY 5 and speed 20, the local velocity is (0,-5,-20).
                this.bala.velocity = this.transform.TransformDirection(-new Vector3(0, this.vAlturaY, this.velocidadProyectil));
            }
            else
            {
                this.audio.Play();
                // Forward case: the local (0,5,20) vector is converted to world space.
                this.bala.velocity = this.transform.TransformDirection(new Vector3(0, this.vAlturaY, this.velocidadProyectil));
            }
            // Resetting the countdown means the next shot needs vFrameDefaultEspera+1 more steps,
            // 25 by default.
            this.vTiempoEspera = this.vFrameDefaultEspera;
        }
    }
}
