/*
 * Shows a summary of level, hits, misses and record as four button-styled labels, each positioned
 * by screen fractions. Unlike PresentaInfo it has no setters. Start copies all four values from
 * the PlayerPrefs keys Record, NivelComplejidad, Buenas and Malas, and OnGUI only draws them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PresentaInfoCambioNivel : MonoBehaviour
{
    private int vActualizaBuenas;
    private int vActualizaMalas;
    private int vRecord;
    private int vLevel;
    private GUIStyle vGuiStyle;
    public int vTamanoLetra;
    public float vAnchoBoton;
    public float vAltoBoton;
    public float vAnchoRecord;
    public float vAnchoLevel;
    public float vPosXBuenas;
    public float vPosYBuenas;
    public float vPosXMalas;
    public float vPosYMalas;
    public float vPosXRecord;
    public float vPosYRecord;
    public float vPosXLevel;
    public float vPosYLevel;

    public PresentaInfoCambioNivel()
    {
        // Only the font size has a default. All positions and sizes are 0 until set in the
        // Inspector, which gives zero-size rectangles.
        this.vTamanoLetra = 5;
    }

    public void Start()
    {
        this.fBuscarRecords();
    }

    public void OnGUI()
    {
        // The style is refetched each pass, and only the OK label receives it explicitly.
        this.vGuiStyle = GUI.skin.GetStyle("Button");
        this.vGuiStyle.fontSize = this.vTamanoLetra;
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXLevel, UnityEngine.Screen.height * this.vPosYLevel, UnityEngine.Screen.width * this.vAnchoLevel, UnityEngine.Screen.height * this.vAltoBoton), "Level: " + this.vLevel);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXBuenas, UnityEngine.Screen.height * this.vPosYBuenas, UnityEngine.Screen.width * this.vAnchoBoton, UnityEngine.Screen.height * this.vAltoBoton), "OK:" + this.vActualizaBuenas, this.vGuiStyle);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXMalas, UnityEngine.Screen.height * this.vPosYMalas, UnityEngine.Screen.width * this.vAnchoBoton, UnityEngine.Screen.height * this.vAltoBoton), "X:" + this.vActualizaMalas);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXRecord, UnityEngine.Screen.height * this.vPosYRecord, UnityEngine.Screen.width * this.vAnchoRecord, UnityEngine.Screen.height * this.vAltoBoton), "Record:" + this.vRecord);
    }

    public void fBuscarRecords()
    {
        // GetInt returns 0 for an absent key, so a value never saved shows as 0. Values are read
        // only once, so later PlayerPrefs changes don't appear until the component starts again.
        this.vRecord = PlayerPrefs.GetInt("Record");
        this.vLevel = PlayerPrefs.GetInt("NivelComplejidad");
        this.vActualizaBuenas = PlayerPrefs.GetInt("Buenas");
        this.vActualizaMalas = PlayerPrefs.GetInt("Malas");
    }
}
