/*
 * When this object is clicked, passes pVal to fSetBarraEnergia on the PlayerDestruido component of
 * the object named "root", which is looked up once in Start, and logs the value.
 */
using System;

[System.Serializable]
public class ProbandoAsigImgEnergia : UnityEngine.MonoBehaviour
{
    public int pVal;
    private PlayerDestruido vScriptPlayerDestruido;

    public virtual void Start()
    {
        vScriptPlayerDestruido = (PlayerDestruido)UnityEngine.GameObject.Find("root").GetComponent("PlayerDestruido");
    }

    public virtual void OnMouseDown()
    {
        vScriptPlayerDestruido.fSetBarraEnergia(pVal);
        UnityEngine.Debug.Log("Valor pasado: " + pVal);
    }
}
