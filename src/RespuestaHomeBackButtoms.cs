/*
 * Quits the application in any frame where the Home or Escape key is held down.
 */
using System;

[System.Serializable]
public class RespuestaHomeBackButtoms : UnityEngine.MonoBehaviour
{
    public RespuestaHomeBackButtoms()
    {

    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Home) ||
            UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
            UnityEngine.Application.Quit();
    }
}
