/*
 * Places this object's Transform from screen fractions. Position x and y take the given shares of
 * Screen.width and Screen.height, and local scale x and y take the same kind of shares for width
 * and height, while z keeps its value in both. Start applies this once, and FixedUpdate repeats it
 * each physics step while vUpdate is set.
 */
using System;

[System.Serializable]
public class PosicionarObjEnPantalla : UnityEngine.MonoBehaviour
{
    public float vPor100PosX;
    public float vPor100PosY;
    public float vAncho;
    public float vAlto;
    public bool vUpdate;

    public PosicionarObjEnPantalla()
    {
        vPor100PosX = 0.1f;
        vPor100PosY = 0.1f;
        vAncho = 0.1f;
        vAlto = 0.1f;
    }

    public virtual void Start()
    {
        // The results are pixel counts written straight into world position and scale, so on a
        // 1280×720 screen the defaults give position (128, 72) and scale (128, 72) in world units.
        UnityEngine.Vector3 vPos = transform.gameObject.transform.position;
        vPos.x = UnityEngine.Screen.width * vPor100PosX;
        transform.gameObject.transform.position = vPos;
        vPos = transform.gameObject.transform.position;
        vPos.y = UnityEngine.Screen.height * vPor100PosY;
        transform.gameObject.transform.position = vPos;
        UnityEngine.Vector3 vEscala = transform.gameObject.transform.localScale;
        vEscala.x = UnityEngine.Screen.width * vAncho;
        transform.gameObject.transform.localScale = vEscala;
        vEscala = transform.gameObject.transform.localScale;
        vEscala.y = UnityEngine.Screen.height * vAlto;
        transform.gameObject.transform.localScale = vEscala;

    }

    public virtual void FixedUpdate()
    {
        // Off by default, which leaves the values Start set unchanged.
        if (vUpdate)
        {
            UnityEngine.Vector3 vPos = transform.gameObject.transform.position;
            vPos.x = UnityEngine.Screen.width * vPor100PosX;
            transform.gameObject.transform.position = vPos;
            vPos = transform.gameObject.transform.position;
            vPos.y = UnityEngine.Screen.height * vPor100PosY;
            transform.gameObject.transform.position = vPos;
            UnityEngine.Vector3 vEscala = transform.gameObject.transform.localScale;
            vEscala.x = UnityEngine.Screen.width * vAncho;
            transform.gameObject.transform.localScale = vEscala;
            vEscala = transform.gameObject.transform.localScale;
            vEscala.y = UnityEngine.Screen.height * vAlto;
            transform.gameObject.transform.localScale = vEscala;

        }
    }
}
