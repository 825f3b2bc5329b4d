/*
 * Draws one texture button that toggles the height of the SmoothFollow component on the object
 * tagged vNombreTag between 5 and 10.
 */
using System;
using UnityEngine;

[Serializable]
public class ModificaAlturaCamara : MonoBehaviour
{
    public string vNombreTag;
    private GameObject vTagObjeto;

    public Texture vBttTextureAlturaCamara;

    public int PosicioXAlturaCamara = 0; 
    public int PosicioYAlturaCamara = 0; 
    public int AlturaBotonAlturaCamara = 100; 
    public int AnchuraBotonAlturaCamara = 100;

    public virtual void Start()
    {
        // The object is looked up only once, so it must exist when Start runs and must carry
        // SmoothFollow.
        vTagObjeto = GameObject.FindGameObjectWithTag(vNombreTag);
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect((Screen.width / 8) + PosicioXAlturaCamara, (Screen.height / 6) + PosicioYAlturaCamara, AnchuraBotonAlturaCamara, AlturaBotonAlturaCamara), vBttTextureAlturaCamara))
        {
            // Only an exact 5 switches to 10. Any other value, such as 10 or a starting value of
            // 7, switches to 5, so the first click from 7 gives 5.
            if (((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).height == 5)
            {
                ((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).height = 10;

            }
            else
            {
                ((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).height = 5;
            }

        }

    }
}
