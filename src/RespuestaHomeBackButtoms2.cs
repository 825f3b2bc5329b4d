/*
 * Quits while Home is held. Escape uses GetKeyDown, so each press loads vBackScene once rather
 * than in every frame the key stays down.
 */
using System;

[System.Serializable]
public class RespuestaHomeBackButtoms2 : UnityEngine.MonoBehaviour
{
    public string vBackScene;

    public RespuestaHomeBackButtoms2()
    {
        vBackScene = string.Empty;
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Home)) 
            UnityEngine.Application.Quit();
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) 
            UnityEngine.Application.LoadLevel(vBackScene);
    }

}
