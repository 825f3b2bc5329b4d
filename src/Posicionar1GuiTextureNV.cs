/*
 * Sizes and places an assigned GUITexture as fractions of the screen. Each field is a share of
 * Screen.width or Screen.height, applied to pixelInset once in Start and again on every OnGUI
 * call, so the texture follows resolution changes. With the defaults on a 1280×720 screen, the
 * inset becomes x 128, y 72, width 128 and height 72.
 */
using System;

[System.Serializable]
public class Posicionar1GuiTextureNV : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture vGuiTexture;
    public float vPor100PosX;
    public float vPor100PosY;
    public float vAncho;
    public float vAlto;

    public Posicionar1GuiTextureNV()
    {
        vPor100PosX = 0.1f;
        vPor100PosY = 0.1f;
        vAncho = 0.1f;
        vAlto = 0.1f;
    }

    public virtual void Start()
    {
        // pixelInset hands back a Rect copy, so each edit is read, changed and written back;
        // changing only the local copy would leave the texture as it was.
        UnityEngine.Rect vInset = vGuiTexture.pixelInset;
        vInset.x = UnityEngine.Screen.width * vPor100PosX;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.y = UnityEngine.Screen.height * vPor100PosY;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.width = UnityEngine.Screen.width * vAncho;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.height = UnityEngine.Screen.height * vAlto;
        vGuiTexture.pixelInset = vInset;
    }
    
    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, once per GUI event, so the same inset is
        // recomputed each time.
        UnityEngine.Rect vInset = vGuiTexture.pixelInset;
        vInset.x = UnityEngine.Screen.width * vPor100PosX;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.y = UnityEngine.Screen.height * vPor100PosY;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.width = UnityEngine.Screen.width * vAncho;
        vGuiTexture.pixelInset = vInset;
        vInset = vGuiTexture.pixelInset;
        vInset.height = UnityEngine.Screen.height * vAlto;
        vGuiTexture.pixelInset = vInset;
    }
}
