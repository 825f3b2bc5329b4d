/*
 * When this trigger touches an object tagged Piso, it clears both jump flags on the object tagged
 * Jump, which allows a fresh double jump.
 */
using UnityEngine;

public class EnElPiso : MonoBehaviour {
	
	Jump vScriptJump;
	
	public void Start() {
		vScriptJump = (Jump)GameObject.FindGameObjectWithTag("Jump").GetComponent("Jump");
	}
	
	public void OnTriggerEnter(Collider vObjChoca) {
		
		if (vObjChoca.gameObject.tag == "Piso")	if (vScriptJump.vPrimerSalto || vScriptJump.vSegundoSalto){
			vScriptJump.vPrimerSalto = false;
			vScriptJump.vSegundoSalto = false;
		}
	}
}
