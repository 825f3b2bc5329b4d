/*
 * Holds an Animator bool on vPersonaje at vValor while the mouse is pressed on this object, and
 * sets its opposite on release.
 */
using UnityEngine;
[System.Serializable]
public class AnimacionHacer_Bool : MonoBehaviour {
	private Animator vAnimator ;
	public GameObject vPersonaje;
	public string vAnimationName = string.Empty;
	public bool vValor;
	
	
	public virtual void  Start (){
		vAnimator = (Animator)vPersonaje.GetComponent(typeof(Animator));

	}
	public virtual void  OnMouseDown (){
		
		vAnimator.SetBool (vAnimationName, vValor);
		
	}
	
	public virtual void  OnMouseUp (){		
		// Writes the inverse of vValor, not whatever value the bool had before the press.
		vAnimator.SetBool (vAnimationName,!vValor);

	}
	
	public virtual void  Main (){
	}
}
