/*
 * Draws a 5-by-6 grid of numbered immediate-mode buttons, 1 to 30, and each one plays its own clip
 * through the main camera's AudioSource. Start finds the camera, caches its AudioSource and sets
 * the grid geometry. OnGUI reads that cached source and the geometry fields on every GUI event, so
 * Start has to have run first. Buttons 1 to 5 also load a scene by build index from vEscena right
 * after starting their clip.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelect : MonoBehaviour
{
    // Declaramos un array de tipo Audio Clip para almacenar los audios
    public AudioClip[] vPedos = new AudioClip[30];
    private GameObject ObjCamara;
    private AudioSource ObjCamaraAS;

    /// <summary>
    /// Button n loads the build index stored in vEscena[n] for n from 1 to 5, so the array needs at
    /// least six entries.
    /// </summary>
    public int[] vEscena = new int[28];

    /// <summary>
    /// These are the left edges of the five columns. Start puts them 90 px apart (50, 140, 230,
    /// 320, 410), so each 70 px wide button is followed by a 20 px gap.
    /// </summary>
    public int vColumna1;
    public int vColumna2;
    public int vColumna3;
    public int vColumna4;
    public int vColumna5;
    /// <summary>
    /// These are the top edges of the six rows. Rows 1 to 5 step by 70 px, a 50 px button plus a 20
    /// px gap, while row 6 starts 80 px after row 5.
    /// </summary>
    public int vFila1;
    public int vFila2;
    public int vFila3;
    public int vFila4;
    public int vFila5;
    public int vFila6;
    public int vAnchoH;
    public int vAltoV;
    // Use this for initialization
    public virtual void Start()
    {
        // The object tagged MainCamera must carry an AudioSource, because every button plays
        // through the one cached here.
        ObjCamara = GameObject.FindWithTag("MainCamera");
        ObjCamaraAS = ((AudioSource)ObjCamara.GetComponent(typeof(AudioSource)));
        // Dimensiones de los botones
        vAnchoH = 70;
        vAltoV = 50;

        vColumna1 = 50;
        vColumna2 = 140;
        vColumna3 = 230; 
        vColumna4 = 320;
        vColumna5 = 410;
        vFila1 = 80;
        vFila2 = 150; 
        vFila3 = 220; 
        vFila4 = 290; 
        vFila5 = 360; 
        // Row 6 sits at 440 instead of 430, which leaves a 30 px gap above the last row.
        vFila6 = 440;
        
    }
	
    /// <summary>
    /// This runs for each GUI event. GUI.Button both draws the button and returns true only for the
    /// event that completes a click, so each branch runs once per click. For example, button "7" is
    /// the rectangle at x 140, y 150, 70 by 50.
    /// </summary>
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(vColumna1, vFila1, vAnchoH, vAltoV), "1"))
        {
            // Setting the clip replaces whatever the shared source was playing, and the next Play
            // starts the new clip from its beginning.
            ObjCamaraAS.audio.clip = vPedos[0];
            ObjCamaraAS.audio.Play();
            // The load is requested right after Play without waiting for the clip to end, unlike
            // the menu scripts, which wait for the clip's length first.
            Application.LoadLevel(vEscena[1]);
        }
        if (GUI.Button(new Rect(vColumna2, vFila1, vAnchoH, vAltoV), "2"))
        {
            ObjCamaraAS.audio.clip = vPedos[1];
            ObjCamaraAS.audio.Play();
            Application.LoadLevel(vEscena[2]);
        }
        if (GUI.Button(new Rect(vColumna3, vFila1, vAnchoH, vAltoV), "3"))
        {
            ObjCamaraAS.audio.clip = vPedos[2];
            ObjCamaraAS.audio.Play();
            Application.LoadLevel(vEscena[3]);
        }
        if (GUI.Button(new Rect(vColumna4, vFila1, vAnchoH, vAltoV), "4"))
        {
            ObjCamaraAS.audio.clip = vPedos[3];
            ObjCamaraAS.audio.Play();
            Application.LoadLevel(vEscena[4]);
        }
        if (GUI.Button(new Rect(vColumna5, vFila1, vAnchoH, vAltoV), "5"))
        {
            ObjCamaraAS.audio.clip = vPedos[4];
            ObjCamaraAS.audio.Play();
            Application.LoadLevel(vEscena[5]);
        }
        // From button 6 onward, a click only swaps and plays the clip; no scene load is requested.
        if (GUI.Button(new Rect(vColumna1, vFila2, vAnchoH, vAltoV), "6"))
        {
            ObjCamaraAS.audio.clip = vPedos[5];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna2, vFila2, vAnchoH, vAltoV), "7"))
        {
            ObjCamaraAS.audio.clip = vPedos[6];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna3, vFila2, vAnchoH, vAltoV), "8"))
        {
            ObjCamaraAS.audio.clip = vPedos[7];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna4, vFila2, vAnchoH, vAltoV), "9"))
        {
            ObjCamaraAS.audio.clip = vPedos[8];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna5, vFila2, vAnchoH, vAltoV), "10"))
        {
            ObjCamaraAS.audio.clip = vPedos[9];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna1, vFila3, vAnchoH, vAltoV), "11"))
        {
            ObjCamaraAS.audio.clip = vPedos[10];
            ObjCamaraAS.audio.Play();
        }

        if (GUI.Button(new Rect(vColumna2, vFila3, vAnchoH, vAltoV), "12"))
        {
            ObjCamaraAS.audio.clip = vPedos[11];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna3, vFila3, vAnchoH, vAltoV), "13"))
        {
            ObjCamaraAS.audio.clip = vPedos[12];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna4, vFila3, vAnchoH, vAltoV), "14"))
        {
            ObjCamaraAS.audio.clip = vPedos[13];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna5, vFila3, vAnchoH, vAltoV), "15"))
        {
            ObjCamaraAS.audio.clip = vPedos[14];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna1, vFila4, vAnchoH, vAltoV), "16"))
        {
            ObjCamaraAS.audio.clip = vPedos[15];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna2, vFila4, vAnchoH, vAltoV), "17"))
        {
            ObjCamaraAS.audio.clip = vPedos[16];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna3, vFila4, vAnchoH, vAltoV), "18"))
        {
            ObjCamaraAS.audio.clip = vPedos[17];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna4, vFila4, vAnchoH, vAltoV), "19"))
        {
            ObjCamaraAS.audio.clip = vPedos[18];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna5, vFila4, vAnchoH, vAltoV), "20"))
        {
            ObjCamaraAS.audio.clip = vPedos[19];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna1, vFila5, vAnchoH, vAltoV), "21"))
        {
            ObjCamaraAS.audio.clip = vPedos[20];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna2, vFila5, vAnchoH, vAltoV), "22"))
        {
            ObjCamaraAS.audio.clip = vPedos[21];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna3, vFila5, vAnchoH, vAltoV), "23"))
        {
            ObjCamaraAS.audio.clip = vPedos[22];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna4, vFila5, vAnchoH, vAltoV), "24"))
        {
            ObjCamaraAS.audio.clip = vPedos[23];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna5, vFila5, vAnchoH, vAltoV), "25"))
        {
            ObjCamaraAS.audio.clip = vPedos[24];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna1, vFila6, vAnchoH, vAltoV), "26"))
        {
            ObjCamaraAS.audio.clip = vPedos[25];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna2, vFila6, vAnchoH, vAltoV), "27"))
        {
            ObjCamaraAS.audio.clip = vPedos[26];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna3, vFila6, vAnchoH, vAltoV), "28"))
        {
            ObjCamaraAS.audio.clip = vPedos[27];
            ObjCamaraAS.audio.Play();
        }
        if (GUI.Button(new Rect(vColumna4, vFila6, vAnchoH, vAltoV), "29"))
        {
            ObjCamaraAS.audio.clip = vPedos[28];
            ObjCamaraAS.audio.Play();
        }
        // The last cell is column 5, row 6, and it reads clip index 29, the highest index the
        // array must hold.
        if (GUI.Button(new Rect(vColumna5, vFila6, vAnchoH, vAltoV), "30"))
        {
            ObjCamaraAS.audio.clip = vPedos[29];
            ObjCamaraAS.audio.Play();
        }
    }
}
