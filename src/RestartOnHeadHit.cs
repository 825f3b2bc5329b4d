/*
 * Reloads scene index 0 when this object collides with an object named exactly "Head". Start and
 * FixedUpdate are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RestartOnHeadHit : MonoBehaviour
{
    public void Start()
    {}

    public void FixedUpdate()
    {}

    public void OnCollisionEnter(Collision vObjChoca)
    {
        if (vObjChoca.gameObject.name == "Head")
        {
            Application.LoadLevel(0);
        }
    }
}
