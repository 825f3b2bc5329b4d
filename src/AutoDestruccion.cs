/*
 * Destroys its own game object vTiempoAutoDestruccion seconds after Start runs, one second by
 * default.
 */
using UnityEngine;
[System.Serializable]
public class AutoDestruccion : MonoBehaviour {
	
	public float vTiempoAutoDestruccion = 1f;
	
	
	public virtual void  Start (){
		Destroy(gameObject, vTiempoAutoDestruccion);
	}
	
	public virtual void  Main (){
	}
}
