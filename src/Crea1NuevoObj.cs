/*
 * Spawns copies of one prefab at this object's position, first after vTiempoCreaPrimero seconds
 * and then repeatedly at random whole-second intervals.
 */
using UnityEngine;

public class Crea1NuevoObj : MonoBehaviour {
	public GameObject vGameObjectNuevaEscena;
	public int vTiempoDesde = 1;
	public int vTiempoHasta = 3;
	public int vTiempoCreaPrimero = 5;
	
	
	// Use this for initialization
	public void Start () {
		Invoke ("creaNuevo",vTiempoCreaPrimero);
	}
	
	public void creaNuevo () {
		Instantiate(vGameObjectNuevaEscena,(gameObject.transform.position),(vGameObjectNuevaEscena.transform.rotation));
		// The integer Random.Range excludes its upper bound, so the defaults 1 and 3 give waits of
		// 1 or 2 seconds, and this overwrites the first delay.
		vTiempoCreaPrimero = Random.Range(vTiempoDesde,vTiempoHasta);
		Invoke ("creaNuevo",vTiempoCreaPrimero);
	}
}
