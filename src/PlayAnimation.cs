/*
 * Every frame, a vertical input above 0.2 crossfades this object's Animation component to the clip
 * named Salto.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayAnimation : MonoBehaviour
{
    public virtual void Update()
    {
        if (!(Input.GetAxis("Vertical") <= 0.2f))
            animation.CrossFade("Salto");

    }
}
