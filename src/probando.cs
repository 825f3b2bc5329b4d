/*
 * On click, toggles the active state of vGeneradorNaveEnemiga. It also destroys a scene object
 * named after vGeneradorNaveEnemigaReal with "(Clone)" appended, the suffix Unity gives
 * instantiated copies.
 */
using System;
using UnityEngine;

[System.Serializable]
public class probando : MonoBehaviour
{
    public GameObject vGeneradorNaveEnemiga;
    public GameObject vGeneradorNaveEnemigaReal;
    public void Start()
    {}

    public void OnMouseDown()
    {
        this.vGeneradorNaveEnemiga.active = !this.vGeneradorNaveEnemiga.active;
        // GameObject.Find returns only an active object, and only its first match is destroyed.
        UnityEngine.Object.Destroy(GameObject.Find(this.vGeneradorNaveEnemigaReal.name + "(Clone)"));
        Debug.Log("vGeneradorNaveEnemigaReal.name(Clone):" + this.vGeneradorNaveEnemigaReal.name + "(Clone)");
        UnityEngine.Object.Destroy(GameObject.Find(this.vGeneradorNaveEnemigaReal.name + "(Clone)"));
    }
}
