/*
 * At Start, copies the saved egg and star records into the text of the egg and coin label scripts
 * on the same object.
 */
using UnityEngine;

public class CargarRecords : MonoBehaviour {
	
    MensajeBotonCantMonedas vScriptMensajeBotonCantMonedas;
    MensajeBotonCantHuevos vScriptMensajeBotonCantHuevos;
	
	public void Start() {
		vScriptMensajeBotonCantMonedas = (MensajeBotonCantMonedas)GetComponent("MensajeBotonCantMonedas");
		vScriptMensajeBotonCantHuevos = (MensajeBotonCantHuevos)GetComponent("MensajeBotonCantHuevos");
		
		fCargarRecords();
	}
	
	public void fCargarRecords () {		
		// A label keeps its current text when its key was never saved, and the star record goes to
		// the coin label.
		if (PlayerPrefs.HasKey ("recCantidadHuevos")) vScriptMensajeBotonCantHuevos.vMensaje = PlayerPrefs.GetInt ("recCantidadHuevos") + "" ;
		if (PlayerPrefs.HasKey ("recCantidadEstrellas")) vScriptMensajeBotonCantMonedas.vMensaje = PlayerPrefs.GetInt ("recCantidadEstrellas") + "" ;
	}
}
