/*
 * Rotates about the local Z axis at negative speed degrees per second, 60 by default.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotateZOverTimeReversed : MonoBehaviour
{
    public int speed;
    public RotateZOverTimeReversed()
    {
        this.speed = 60;
    }

    public void Update()
    {
        this.transform.Rotate(0, 0, -this.speed * Time.deltaTime);
    }
}
