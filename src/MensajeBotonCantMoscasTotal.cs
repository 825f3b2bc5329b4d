/*
 * Draws vMensaje as a centred label on every GUI pass, with its position and size expressed as
 * fractions of the current screen width and height.
 */
using UnityEngine;

public class MensajeBotonCantMoscasTotal : MonoBehaviour {
	public string vMensaje = "";
	public float vAnchoBoton;
	public float vAltoBoton;
	public float vPosX;
	public float vPosY;
	private GUIStyle vGuiStyle;
	public int vTamanoLetra = 5;

	public void OnGUI () {
		vGuiStyle = GUI.skin.GetStyle("Label");
		vGuiStyle.fontSize = vTamanoLetra;
		vGuiStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect(Screen.width * vPosX,Screen.height * vPosY,Screen.width * vAnchoBoton,Screen.height * vAltoBoton),vMensaje, vGuiStyle);
	}
}
