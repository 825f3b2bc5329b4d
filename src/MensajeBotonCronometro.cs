/*
 * Shows the time elapsed since the level loaded as minutes and seconds, recomputed in Update and
 * drawn as a centred label at a screen-fraction position and size.
 */
using UnityEngine;

public class MensajeBotonCronometro : MonoBehaviour {
	public string vMensaje = "";
	public float vAnchoBoton;
	public float vAltoBoton;
	public float vPosX;
	public float vPosY;
	private GUIStyle vGuiStyle;
	public int vTamanoLetra = 5;

	private int mins ;
 	private float segs ;
 	
	public void Update() {
 		// Counts from the level's load, not from game start.
 		segs = Time.timeSinceLevelLoad%60;
 		mins = (int)(Time.timeSinceLevelLoad / 60);
	}
			 	
	public void OnGUI () {
 		vGuiStyle = GUI.skin.GetStyle("Label");
 		vGuiStyle.fontSize = vTamanoLetra;
		vGuiStyle.alignment = TextAnchor.MiddleCenter;
 		// segs keeps its fraction and gets no padding, so 65.5 seconds reads as 1:5.5.
 		vMensaje = mins+":"+segs;
 		GUI.Label (new Rect(Screen.width * vPosX,Screen.height * vPosY,Screen.width * vAnchoBoton,Screen.height * vAltoBoton),vMensaje, vGuiStyle);
	}

}
