/*
 * Each trigger hit from an object tagged like vMiDestructor plays audio, spawns an effect and
 * subtracts vPerdidaEnergia, and once energy drops below zero it loads vSceneInsterstitial after
 * half a second.
 */
using UnityEngine;
using System.Collections;

public class DestruyemeFx_EnergiaPlayer : MonoBehaviour {
	public GameObject vEfectoDestruccion;
	public GameObject vMiDestructor;
	public int vEnergia;
	public int vPerdidaEnergia;
	public string vSceneInsterstitial;
	
	public IEnumerator OnTriggerEnter(Collider vObjChoca) {		
		if (vObjChoca.gameObject.tag == vMiDestructor.gameObject.tag){
			audio.Play();
			Instantiate(vEfectoDestruccion,(transform.position), (transform.rotation));
			vEnergia -= vPerdidaEnergia;
			// Zero still survives, so energy 2 with a loss of 1 takes three hits, reaching -1.
			if (vEnergia < 0) {

	 			yield return new WaitForSeconds(0.5f);
				Application.LoadLevel (vSceneInsterstitial);
				Destroy(gameObject);
			}
		}
	}
}
