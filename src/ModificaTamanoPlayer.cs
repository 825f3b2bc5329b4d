/*
 * Draws a texture button that toggles vPlayer's local scale between half size and full size on all
 * three axes.
 */
using System;
using UnityEngine;

[Serializable]
public class ModificaTamanoPlayer : MonoBehaviour
{
    public Transform vPlayer;

    public Texture vBttTextureTamano;

    public int PosicioXTamano = 650; 
    public int PosicioYTamano = 0; 
    public int AlturaBotonTamano = 100; 
    public int AnchuraBotonTamano = 100;
    public virtual void Start()
    {
        
    }
    public virtual void OnGUI()
    {
        // Like the camera buttons, its position is measured from an eighth of the screen width and
        // a sixth of its height, with a default X offset of 650.
        if (GUI.Button(new Rect((Screen.width / 8) + PosicioXTamano, (Screen.height / 6) + PosicioYTamano, AnchuraBotonTamano, AlturaBotonTamano), vBttTextureTamano))
        {
            // Only the x component decides. If x is exactly 0.5, every axis becomes 1; otherwise
            // every axis becomes 0.5. So (0.5, 2, 0.5) becomes (1, 1, 1), and (1, 2, 1) becomes
            // (0.5, 0.5, 0.5).
            if (vPlayer.localScale.x == 0.5f)
            {
                // localScale returns a Vector3 copy, so each axis is changed on the copy and
                // written back, ending in a uniform scale.
                Vector3 vEscala = vPlayer.localScale;
                vEscala.x = 1;
                vPlayer.localScale = vEscala;
                vEscala = vPlayer.localScale;
                vEscala.y = 1;
                vPlayer.localScale = vEscala;
                vEscala = vPlayer.localScale;
                vEscala.z = 1;
                vPlayer.localScale = vEscala;
                
            }
            else
            {
                Vector3 vEscala = vPlayer.localScale;
                vEscala.x = 0.5f;
                vPlayer.localScale = vEscala;
                vEscala = vPlayer.localScale;
                vEscala.y = 0.5f;
                vPlayer.localScale = vEscala;
                vEscala = vPlayer.localScale;
                vEscala.z = 0.5f;
                vPlayer.localScale = vEscala;
            }
        }
    }
}
