/*
 * Handles clicks for a double jump: the first click sets vPrimerSalto, the second sets
 * vSegundoSalto, and later clicks do nothing until both flags are cleared.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	
	public Rigidbody vPlayerRB;
	public float vPotenciaSaltoY = 1f;
	public float vPotenciaSaltoX = 1f;
	
	public bool vPrimerSalto;
	public bool vSegundoSalto;
	
	public void OnMouseDown() {
		
		// This branch is checked before the first-jump branch so that a single click cannot fire
		// both jumps.
		if (vPrimerSalto == true && vSegundoSalto == false){
			audio.Play();
			vPlayerRB.AddForce (new Vector3(vPotenciaSaltoX,vPotenciaSaltoY,0));
			vSegundoSalto = true;
		}
		
		if (vPrimerSalto == false){
			audio.Play();
			vPlayerRB.AddForce (new Vector3(vPotenciaSaltoX,vPotenciaSaltoY,0));
			vPrimerSalto = true;
		}
	}
}
