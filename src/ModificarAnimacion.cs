/*
 * Clicking this object sets the integer parameter Estado on vPersonaje's Animator to vValor, using
 * the Animator fetched once at Start.
 */
using UnityEngine;

public class ModificarAnimacion : MonoBehaviour {
	private Animator vAnimator;
	public GameObject vPersonaje;
	public int vValor = 1;
	
	// Use this for initialization
	public void Start () {
		vAnimator = (Animator)(vPersonaje.GetComponent("Animator"));
	}
	
	public void OnMouseDown () {
		vAnimator.SetInteger("Estado", vValor);
	}
}
