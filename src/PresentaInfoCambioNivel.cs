using System;
using UnityEngine;

/// <summary>
/// Level-change screen. Shows the level, hits, misses and best score as they were saved in
/// PlayerPrefs.
/// </summary>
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
        this.vTamanoLetra = 5;
    }

    /// <summary>
    /// Values are read once. Later changes to PlayerPrefs are not shown until the next Start.
    /// </summary>
    public void Start()
    {
        this.fBuscarRecords();
    }

    /// <summary>
    /// Same layout rules as PresentaInfo: fractions of screen size. The fontSize change affects the
    /// shared Button style.
    /// </summary>
    public void OnGUI()
    {
        this.vGuiStyle = GUI.skin.GetStyle("Button");
        this.vGuiStyle.fontSize = this.vTamanoLetra;
        GUI.Button(new Rect((float) (UnityEngine.Screen.width * this.vPosXLevel), (float) (UnityEngine.Screen.height * this.vPosYLevel), (float) (UnityEngine.Screen.width * this.vAnchoLevel), (float) (UnityEngine.Screen.height * this.vAltoBoton)), "Level: " + this.vLevel);
        GUI.Button(new Rect((float) (UnityEngine.Screen.width * this.vPosXBuenas), (float) (UnityEngine.Screen.height * this.vPosYBuenas), (float) (UnityEngine.Screen.width * this.vAnchoBoton), (float) (UnityEngine.Screen.height * this.vAltoBoton)), "OK:" + this.vActualizaBuenas, this.vGuiStyle);
        GUI.Button(new Rect((float) (UnityEngine.Screen.width * this.vPosXMalas), (float) (UnityEngine.Screen.height * this.vPosYMalas), (float) (UnityEngine.Screen.width * this.vAnchoBoton), (float) (UnityEngine.Screen.height * this.vAltoBoton)), "X:" + this.vActualizaMalas);
        GUI.Button(new Rect((float) (UnityEngine.Screen.width * this.vPosXRecord), (float) (UnityEngine.Screen.height * this.vPosYRecord), (float) (UnityEngine.Screen.width * this.vAnchoRecord), (float) (UnityEngine.Screen.height * this.vAltoBoton)), "Record:" + this.vRecord);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key that is missing, so a fresh install shows zeros.
    /// </summary>
    public void fBuscarRecords()
    {
        this.vRecord = PlayerPrefs.GetInt("Record");
        this.vLevel = PlayerPrefs.GetInt("NivelComplejidad");
        this.vActualizaBuenas = PlayerPrefs.GetInt("Buenas");
        this.vActualizaMalas = PlayerPrefs.GetInt("Malas");
    }
}
