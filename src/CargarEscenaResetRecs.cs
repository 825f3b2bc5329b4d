/*
 * Clicking this object zeroes the saved egg and star records, spawns the destruction effect at the
 * player's position, then loads the named level half a second later.
 */
using UnityEngine;
using System.Collections;

public class CargarEscenaResetRecs : MonoBehaviour {
	public string vNombreNivelCargar;
	public GameObject vEfectoDestruccion;
	public GameObject vPlayer;
	
	public IEnumerator OnMouseDown(){
		
		PlayerPrefs.SetInt("recCantidadHuevos",0);
		PlayerPrefs.SetInt("recCantidadEstrellas",0);
		PlayerPrefs.Save ();
		Instantiate(vEfectoDestruccion,(vPlayer.transform.position), (vPlayer.transform.rotation));
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(vNombreNivelCargar);
	}
}
