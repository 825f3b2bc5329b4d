/*
 * Scrolls this object's main texture horizontally, with an offset that grows linearly as game time
 * times vMoverFondoVelocidad.
 */
using UnityEngine;

public class MoverFondo : MonoBehaviour {
	public float vMoverFondoVelocidad = 0.01f;
	
	public void FixedUpdate () {				
		renderer.material.mainTextureOffset = new Vector2(Time.time * vMoverFondoVelocidad, 0);
	}
}
