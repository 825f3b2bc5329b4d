/*
 * Draws the name of the currently loaded level, read once at Start, as a centred label whose
 * position and size are fractions of the screen width and height.
 */
using UnityEngine;

public class MensajeBotonNivelActual : MonoBehaviour {
	public string vMensaje = "";
	public float vAnchoBoton;
	public float vAltoBoton;
	public float vPosX;
	public float vPosY;
	private GUIStyle vGuiStyle;
	public int vTamanoLetra = 5;
	
	// Use this for initialization
	public void Start () {
		vMensaje = Application.loadedLevelName;
	}
	
	public void OnGUI () {
		vGuiStyle = GUI.skin.GetStyle("Label");
		vGuiStyle.fontSize = vTamanoLetra;
		vGuiStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect(Screen.width * vPosX,Screen.height * vPosY,Screen.width * vAnchoBoton,Screen.height * vAltoBoton),vMensaje, vGuiStyle);
	}
	
}
