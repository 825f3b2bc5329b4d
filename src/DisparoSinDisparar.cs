/*
 * Draws an immediate-mode GUI row of five bullet-texture buttons, each setting BalaAtaque to its
 * number from 1 to 5. It also draws an indicator near the top right that repeats the texture of
 * the current choice.
 */
using UnityEngine;

[System.Serializable]
public class DisparoSinDisparar : MonoBehaviour
{
	
	/// <summary>
	/// Offset of the selector row below the screen's middle; with Screen.height 600 and the default
	/// 180, the row's top lands at y 480.
	/// </summary>
	public int vVerticalBtnsColores = 180;
		
	public Texture vBttTextureBala1;
	public Texture vBttTextureBala2;
	public Texture vBttTextureBala3;
	public Texture vBttTextureBala4;
	public Texture vBttTextureBala5;
		
	public int BalaAtaque = 1;
		
	int AlturaBoton = 100;
	int AnchuraBoton = 80;
	public int MargenBotonIndicadorHor = 125;
		
	int varVector3x = 300;
	int varVector3y = 10;
	int varVector3z = 300;
	public float velocidadProyectil = 20;
		
		
		
	public void Start ()
	{
	}

	/// <summary>
	/// OnGUI can run several times per frame, once for each GUI event, and GUI.Button returns true
	/// only on the event where a click on it completes.
	/// </summary>
	public void OnGUI ()
	{
		//Parte para elejir tipo de color de la bala
		if (GUI.Button (new Rect (Screen.width / 4 + 100, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala1))
			BalaAtaque = 1;
		// Buttons start at Screen.width / 4 + 100 and step 100 pixels, each 80 wide, leaving
		// 20-pixel gaps.
		if (GUI.Button (new Rect (Screen.width / 4 + 200, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala2))
			BalaAtaque = 2;
		if (GUI.Button (new Rect (Screen.width / 4 + 300, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala3))
			BalaAtaque = 3;
		if (GUI.Button (new Rect (Screen.width / 4 + 400, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala4))
			BalaAtaque = 4;
		if (GUI.Button (new Rect (Screen.width / 4 + 500, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala5))
			BalaAtaque = 5;
		//Indicador del color elejido	
		if (BalaAtaque == 1)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala1);
		// Only one indicator matches at a time, and its click result is discarded, so it is
		// display only; a BalaAtaque outside 1 to 5 shows none.
		if (BalaAtaque == 2)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala2);
		if (BalaAtaque == 3)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala3);
		if (BalaAtaque == 4)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala4);
		if (BalaAtaque == 5)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala5);
	}
}
