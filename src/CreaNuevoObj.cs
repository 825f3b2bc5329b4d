/*
 * Spawns a random prefab from vGameObjects at this position after a random whole-second first
 * delay, then keeps spawning at random float intervals.
 */
using UnityEngine;

public class CreaNuevoObj : MonoBehaviour {
	public GameObject[] vGameObjects;
	public float vTiempoDesde = 1;
	public float vTiempoHasta = 3;
	private float vTiempoCreaNuevo = 1;
	public byte vTiempoLimPrimerObj = 5;
	private int vObjActual;
	
	// Use this for initialization
	public void Start () {
		// This uses the integer overload, so with the default 5 the first delay is 0 to 4 whole
		// seconds, and vObjActual briefly holds that delay before it holds an index.
		vObjActual = Random.Range(0,vTiempoLimPrimerObj);
		Invoke ("creaNuevo",vObjActual);
	}
	
	public void creaNuevo () {
		vObjActual = Random.Range(0,vGameObjects.Length);
		Instantiate(vGameObjects[vObjActual],(gameObject.transform.position),(vGameObjects[vObjActual].transform.rotation));
		// The float Random.Range is inclusive, so the defaults allow any wait from 1 to 3 seconds.
		vTiempoCreaNuevo = Random.Range(vTiempoDesde,vTiempoHasta);
		Invoke ("creaNuevo",vTiempoCreaNuevo);
	}
}
