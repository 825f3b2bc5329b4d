/*
 * At Start, gives the rigidbody a one-time velocity of vVelocidad along the object's local X axis,
 * converted to world space.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SetVelocity : MonoBehaviour
{
    public float vVelocidad;

    public SetVelocity()
    {
        this.vVelocidad = 1F;
    }

    public void Start()
    {
        this.gameObject.rigidbody.velocity = this.transform.TransformDirection(new Vector3(this.vVelocidad, 0, 0));
    }

    public void Update()
    {}
}
