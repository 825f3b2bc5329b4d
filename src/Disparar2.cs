/*
 * While the left mouse button is held, spawns one projectile per frame at this object's pose and
 * launches it along its local forward axis.
 */
using System;
using UnityEngine;

[Serializable]
public class Disparar2 : MonoBehaviour
{
    public Rigidbody projectile;

    public int speed;

    public Disparar2()
    {
        speed = 20;
    }

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Rigidbody bala = (Rigidbody)UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
            bala.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
            // Keeps the new projectile from colliding with the shooter's root collider.
            Physics.IgnoreCollision(bala.collider, transform.root.collider);
        }
    }

    public virtual void Main()
    {
    }
}
