/*
 * Spawns random prefabs at this position, starting at once, and stops rescheduling itself as soon
 * as a call finds the object inactive.
 */
using UnityEngine;

public class CreaNuevoObjCheckActive : MonoBehaviour {
	public GameObject[] vGameObjects;
	public float vTiempoDesde = 1;
	public float vTiempoHasta = 3;
	private float vTiempoCreaNuevo = 1;
	private int vObjActual;
	
	// Use this for initialization
	public void Start () {
		Invoke ("creaNuevo", 0);
	}
	
	public void creaNuevo () {
		// When this check fails, no new Invoke is queued, so the chain of spawns ends.
		if (gameObject.active){
			vObjActual = Random.Range(0,vGameObjects.Length);			
			Instantiate(vGameObjects[vObjActual],(gameObject.transform.position),(vGameObjects[vObjActual].transform.rotation));
			vTiempoCreaNuevo = Random.Range(vTiempoDesde,vTiempoHasta);
			Invoke ("creaNuevo",vTiempoCreaNuevo);
		}
	}
}
