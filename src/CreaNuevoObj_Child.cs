/*
 * Spawns random prefabs at this object repeatedly, starting at once, parents each copy to this
 * spawner so it follows it, and turns off collisions between each copy and the spawner.
 */
using UnityEngine;

public class CreaNuevoObj_Child : MonoBehaviour {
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
		vObjActual = Random.Range(0,vGameObjects.Length);			
		GameObject vObjNuevo = (GameObject)Instantiate(vGameObjects[vObjActual],(gameObject.transform.position),(vGameObjects[vObjActual].transform.rotation));
		// Makes the new copy a child of this spawner.
		vObjNuevo.transform.parent = gameObject.transform;
		// Both the copy and this spawner need colliders, and the ignore flag applies only to this
		// pair.
		Physics.IgnoreCollision(vObjNuevo.collider,gameObject.transform.collider, true);
		// This is the float range, so by default the next spawn comes 1 to 3 seconds later.
		vTiempoCreaNuevo = Random.Range(vTiempoDesde,vTiempoHasta);
		Invoke ("creaNuevo",vTiempoCreaNuevo);
	}
}
