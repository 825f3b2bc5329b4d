/*
 * Sizes and places one named GUITexture as fractions of the screen: once in Start and again on
 * every OnGUI call, so the layout is recomputed from the current resolution. Start looks the
 * object up by name and caches it. OnGUI reuses that cached reference, so Start must run first.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Posicionar1GuiTexture : MonoBehaviour
{
    private GameObject vbotonGuiTexture;
    /// <summary>
    /// The position and size values are fractions of Screen.width and Screen.height. With the
    /// defaults on a 1000x500 screen, the inset becomes x=100, y=-100, width 300 and height 150.
    /// </summary>
    public float vPor100PosX;
    public float vPor100PosY;
    public float vAncho;
    public float vAlto;
    public string vNombreGuiTexture;

    public Posicionar1GuiTexture()
    {
        this.vPor100PosX = 0.1F;
        this.vPor100PosY = -0.2F;
        this.vAncho = 0.3F;
        this.vAlto = 0.3F;
    }

    public void Start()
    {
        // GameObject.Find returns null when no active object has this name. Every later guiTexture
        // access depends on the result.
        this.vbotonGuiTexture = GameObject.Find(this.vNombreGuiTexture);
        // pixelInset is a struct property, so each field is changed on a copy and then written
        // back. The four read-modify-write steps set x, y, width and height in turn.
        var insetX = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetX.x = UnityEngine.Screen.width * this.vPor100PosX;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetX;
        var insetY = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetY.y = UnityEngine.Screen.height * this.vPor100PosY;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetY;
        var insetWidth = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetWidth.width = UnityEngine.Screen.width * this.vAncho;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetWidth;
        var insetHeight = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetHeight.height = UnityEngine.Screen.height * this.vAlto;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetHeight;
    }

    public void OnGUI()
    {
        // This is the same computation as in Start, repeated on each GUI event so a resized screen
        // gets a matching inset.
        var insetX = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetX.x = UnityEngine.Screen.width * this.vPor100PosX;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetX;
        var insetY = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetY.y = UnityEngine.Screen.height * this.vPor100PosY;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetY;
        var insetWidth = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetWidth.width = UnityEngine.Screen.width * this.vAncho;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetWidth;
        var insetHeight = this.vbotonGuiTexture.guiTexture.pixelInset;
        insetHeight.height = UnityEngine.Screen.height * this.vAlto;
        this.vbotonGuiTexture.guiTexture.pixelInset = insetHeight;
    }
}
