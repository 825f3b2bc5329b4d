/*
 * Rotates about the local Y axis at -speed degrees per second, 60 by default.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotarObjetoZA : MonoBehaviour
{
    public int speed;
    public RotarObjetoZA()
    {
        this.speed = 60;
    }

    public void Update()
    {
        this.transform.Rotate(0, -this.speed * Time.deltaTime, 0);
    }
}
