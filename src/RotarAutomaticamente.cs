/*
 * Spins about world Y by one degree per frame, so the speed depends on frame rate. X and Z
 * rotation are reset to zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotarAutomaticamente : MonoBehaviour
{
    public float RotationY;

    public void Update()
   {
       this.RotationY += 1;
       this.transform.rotation = Quaternion.Euler(new Vector3(0, this.RotationY, 0));
   }
}
