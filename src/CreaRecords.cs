using UnityEngine;
using System.Collections;

public class CreaRecords : MonoBehaviour {
	
	public IEnumerator Start() {
		
		/*-----  Cantidad de Huevos  -----*/
		if (!PlayerPrefs.HasKey ("recCantidadHuevos")) {
			// With the key present, later reads such as CargarRecords always find it.
			PlayerPrefs.SetInt("recCantidadHuevos",0);
			PlayerPrefs.Save ();
		}
		
		/*-----  Cantidad de Estrellas  -----*/
		if (!PlayerPrefs.HasKey ("recCantidadEstrellas")) {
			PlayerPrefs.SetInt("recCantidadEstrellas",0);
			PlayerPrefs.Save ();
		}
		
		/*-----  Espera para cargar la prox escena  -----*/		
		yield return new WaitForSeconds(0.5f);
		
	}
}
