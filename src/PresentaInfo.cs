/*
 * Draws a heads-up display of five button-styled labels: hits, misses, stored record, level and
 * wave. Each is placed and sized as a fraction of the screen. Callers push values in through the
 * setter methods and read them back through the getters. OnGUI only reads the fields. At Start the
 * record is loaded from PlayerPrefs, or seeded there with the current value when the key is
 * missing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PresentaInfo : MonoBehaviour
{
    /// <summary>
    /// These counters are changed only through the setters and DecrementSubLevel. The record is
    /// changed only by fBuscarRecord.
    /// </summary>
    private int vActualizaBuenas;
    private int vActualizaMalas;
    private int vRecord;
    private int vLevel;
    private int vSubLevel;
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
    public float vPosXSubLevel;
    public float vPosYSubLevel;

    public PresentaInfo()
    {
        // Level and wave show 1 until set. The record stays 0 until Start reads PlayerPrefs.
        this.vLevel = 1;
        this.vSubLevel = 1;
        this.vTamanoLetra = 5;
    }

    public void Start()
    {
        this.fBuscarRecord();
    }

    public void OnGUI()
    {
        // The style is fetched from the skin on every pass, and the font size is set on the object
        // the skin returns.
        this.vGuiStyle = GUI.skin.GetStyle("Button");
        this.vGuiStyle.fontSize = this.vTamanoLetra;
        // Rectangles scale with the screen: with vPosXBuenas 0.05 on an 800-pixel-wide screen, the
        // left edge is at 40. Only this first button passes vGuiStyle explicitly. Return values
        // are ignored, so the buttons act only as labels.
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXBuenas, UnityEngine.Screen.height * this.vPosYBuenas, UnityEngine.Screen.width * this.vAnchoBoton, UnityEngine.Screen.height * this.vAltoBoton), "OK:" + this.vActualizaBuenas, this.vGuiStyle);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXMalas, UnityEngine.Screen.height * this.vPosYMalas, UnityEngine.Screen.width * this.vAnchoBoton, UnityEngine.Screen.height * this.vAltoBoton), "X:" + this.vActualizaMalas);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXRecord, UnityEngine.Screen.height * this.vPosYRecord, UnityEngine.Screen.width * this.vAnchoRecord, UnityEngine.Screen.height * this.vAltoBoton), "Record:" + this.vRecord);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXLevel, UnityEngine.Screen.height * this.vPosYLevel, UnityEngine.Screen.width * this.vAnchoLevel, UnityEngine.Screen.height * this.vAltoBoton), "Level: " + this.vLevel);
        GUI.Button(new Rect(UnityEngine.Screen.width * this.vPosXSubLevel, UnityEngine.Screen.height * this.vPosYSubLevel, UnityEngine.Screen.width * this.vAnchoLevel, UnityEngine.Screen.height * this.vAltoBoton), "Wave: " + this.vSubLevel);
    }

    /// <summary>
    /// The setters only store the value, and the next OnGUI pass displays it.
    /// </summary>
    public void fSetvActualizaBuenas(int pNuevoValor)
    {
        this.vActualizaBuenas = pNuevoValor;
    }

    public void fSetvActualizaMalas(int pNuevoValor)
    {
        this.vActualizaMalas = pNuevoValor;
    }

    public void fSetvLevel(int pNuevoValor)
    {
        this.vLevel = pNuevoValor;
    }

    public void fSetvSubLevel(int pNuevoValor)
    {
        this.vSubLevel = pNuevoValor;
    }

    /// <summary>
    /// Getters return the values last stored. fGetRecord returns what fBuscarRecord loaded.
    /// </summary>
    public int fGetBuenas()
    {
        return this.vActualizaBuenas;
    }

    public int fGetMalas()
    {
        return this.vActualizaMalas;
    }

    public int fGetRecord()
    {
        return this.vRecord;
    }

    public void fBuscarRecord()
    {
        // When the key is absent, the current vRecord (0 unless already set) is written and saved
        // so later reads find a key. Otherwise the stored value replaces vRecord.
        if (!PlayerPrefs.HasKey("Record"))
        {
            PlayerPrefs.SetInt("Record", this.vRecord);
            PlayerPrefs.Save();
        }
        else
        {
            this.vRecord = PlayerPrefs.GetInt("Record");
        }
    }

    /// <summary>
    /// Lowers the wave by one with no lower bound, so it can reach zero or go negative.
    /// </summary>
    public void DecrementSubLevel()
    {
        --this.vSubLevel;
    }
}
