/*
 * On a click, fires missiles through the Recursos component found once at Start on the game object
 * named root.
 */
using UnityEngine;
[System.Serializable]
public class BotonDisparaTelaAraña : MonoBehaviour {
	
	
	private Recursos vScriptRecursos ;
	
	
	public Rigidbody vPlayerRB;
	
	public virtual void  Start (){
	 	vScriptRecursos = (Recursos)GameObject.Find("root").GetComponent(typeof(Recursos));
	}

	public virtual void  OnMouseDown (){				
		vScriptRecursos.fDisparoMisilesDirecto();
	}
	
	public virtual void  Main (){
	}

}
