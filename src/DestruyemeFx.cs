/*
 * When this trigger touches something tagged like vMiDestructor, it spawns the effect, plays this
 * object's audio and destroys itself 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class DestruyemeFx : MonoBehaviour {
	public GameObject vEfectoDestruccion;
	public GameObject vMiDestructor;
	
	public IEnumerator OnTriggerEnter(Collider vObjChoca) {
		
		if (vObjChoca.gameObject.tag == vMiDestructor.gameObject.tag){			
			Instantiate(vEfectoDestruccion,(transform.position), (transform.rotation));
			audio.Play();			
	 		yield return new WaitForSeconds(0.3f);
			Destroy(gameObject);
		}
	}
}
