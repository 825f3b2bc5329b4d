/*
 * Draws a texture button that toggles SmoothFollow.distance on the object tagged vNombreTag
 * between 5 and 10, using the same rule as the height button.
 */
using System;
using UnityEngine;

[Serializable]
public class ModificaDistanciaCamara : MonoBehaviour
{
    public string vNombreTag;
    private GameObject vTagObjeto;

    public Texture vBttTextureDistanciaCamara;

    public int PosicioXDistanciaCamara = 0; 
    /// <summary>
    /// The default Y offset of 100 equals the default 100 px button height, so with default values
    /// this button sits directly below the height button, which uses offset 0.
    /// </summary>
    public int PosicioYDistanciaCamara = 100; 
    public int AlturaBotonDistanciaCamara = 100; 
    public int AnchuraBotonDistanciaCamara = 100;
    public virtual void Start()
    {
        vTagObjeto = GameObject.FindGameObjectWithTag(vNombreTag);
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect((Screen.width / 8) + PosicioXDistanciaCamara, (Screen.height / 6) + PosicioYDistanciaCamara, AnchuraBotonDistanciaCamara, AlturaBotonDistanciaCamara), vBttTextureDistanciaCamara))
        {
            // An exact 5 becomes 10 and anything else becomes 5, so a starting distance of 10
            // needs one click to reach 5 and another to go back.
            if (((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).distance == 5)
            {
                ((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).distance = 10;

            }
            else
            {
                ((SmoothFollow)(vTagObjeto.GetComponent(typeof(SmoothFollow)))).distance = 5;
            }

        }

    }
}
