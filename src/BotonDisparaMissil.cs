/*
 * On a click, fires missiles through the Recursos component of the object tagged Player and pushes
 * vPlayerRB downward by vPotenciaSalto.
 */
using UnityEngine;
[System.Serializable]
public class BotonDisparaMissil : MonoBehaviour {
	
	
	private Recursos vScriptRecursos ;
	
	public Rigidbody vPlayerRB;
	public float vPotenciaSalto = 1f;
	
	public virtual void  Start (){
	 	// Looked up once here, so every click uses the component found at Start.
	 	vScriptRecursos = (Recursos)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Recursos));
	}

	public virtual void  OnMouseDown (){				
		vScriptRecursos.fDisparoMisilesDirecto();
		vPlayerRB.AddForce(new Vector3(0,-vPotenciaSalto,0));
	}
	
	public virtual void  Main (){
	}

}
