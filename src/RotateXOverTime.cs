/*
 * Rotates about the local X axis at speed degrees per second, using Time.deltaTime.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotateXOverTime : MonoBehaviour
{
    public int speed;
    public RotateXOverTime()
    {
        this.speed = 60;
    }

    public void Update()
    {
        this.transform.Rotate(this.speed * Time.deltaTime, 0, 0);
    }
}
