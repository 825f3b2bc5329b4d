using UnityEngine;
using System.Collections;

public class DestruyemeFxTouch : MonoBehaviour {
	public GameObject vEfectoDestruccion;
	public AudioClip vAudioAplastaMosca;
	Recursos vScriptRecursos;
	bool vAplastada;
	
	public void Start() {
		// Needs an object named "root" carrying Recursos.
		vScriptRecursos = (Recursos)GameObject.Find ("root").GetComponent("Recursos");
	}
	
	/// <summary>
	/// Tapping the fly updates the squashed counter at once and removes the fly 0.3 s later; taps
	/// within that delay are ignored.
	/// </summary>
	public IEnumerator OnMouseDown() {
		if (vAplastada) yield break;
		vAplastada = true;
		audio.clip = vAudioAplastaMosca;
		audio.loop = false;
		audio.Play();
		
		Instantiate(vEfectoDestruccion,(transform.position), (transform.rotation));		
		vScriptRecursos.fUpdateInfoMoscasAplastadas();
 		// The delay lets the squash sound play before the object is destroyed.
 		yield return new WaitForSeconds(0.3f);
		Destroy(gameObject);
	}
}
