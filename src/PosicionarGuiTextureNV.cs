/*
 * Applies the same screen-fraction layout to the GUITexture on this object itself, reached through
 * transform.gameObject.guiTexture on every access, so the object needs that component. Start
 * applies the layout once, and OnGUI repeats it only while vUpdateOnGui is set.
 */
using System;

[System.Serializable]
public class PosicionarGuiTextureNV : UnityEngine.MonoBehaviour
{
    public float vPor100PosX;
    public float vPor100PosY;
    public float vAncho;
    public float vAlto;
    public bool vUpdateOnGui;

    public PosicionarGuiTextureNV()
    {
        vPor100PosX = 0.1f;
        vPor100PosY = 0.1f;
        vAncho = 0.1f;
        vAlto = 0.1f;
    }

    public virtual void Start()
    {
        // On an 800×480 screen with the defaults, x = 800 × 0.1 = 80, y = 48, width 80 and height
        // 48 pixels. The Rect is a copy, so each change is written back before the next read.
        UnityEngine.Rect vInset = transform.gameObject.guiTexture.pixelInset;
        vInset.x = UnityEngine.Screen.width * vPor100PosX;
        transform.gameObject.guiTexture.pixelInset = vInset;
        vInset = transform.gameObject.guiTexture.pixelInset;
        vInset.y = UnityEngine.Screen.height * vPor100PosY;
        transform.gameObject.guiTexture.pixelInset = vInset;
        vInset = transform.gameObject.guiTexture.pixelInset;
        vInset.width = UnityEngine.Screen.width * vAncho;
        transform.gameObject.guiTexture.pixelInset = vInset;
        vInset = transform.gameObject.guiTexture.pixelInset;
        vInset.height = UnityEngine.Screen.height * vAlto;
        transform.gameObject.guiTexture.pixelInset = vInset;

    }

    public virtual void OnGUI()
    {
        // With the flag off, the inset stays as Start set it, even if the screen size changes
        // later.
        if (vUpdateOnGui)
        {
            UnityEngine.Rect vInset = transform.gameObject.guiTexture.pixelInset;
            vInset.x = UnityEngine.Screen.width * vPor100PosX;
            transform.gameObject.guiTexture.pixelInset = vInset;
            vInset = transform.gameObject.guiTexture.pixelInset;
            vInset.y = UnityEngine.Screen.height * vPor100PosY;
            transform.gameObject.guiTexture.pixelInset = vInset;
            vInset = transform.gameObject.guiTexture.pixelInset;
            vInset.width = UnityEngine.Screen.width * vAncho;
            transform.gameObject.guiTexture.pixelInset = vInset;
            vInset = transform.gameObject.guiTexture.pixelInset;
            vInset.height = UnityEngine.Screen.height * vAlto;
            transform.gameObject.guiTexture.pixelInset = vInset;

        }

    }
}
