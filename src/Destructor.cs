/*
 * Destroys any object whose collision with this object's collider begins, whatever its tag or
 * name.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {

	public void OnCollisionEnter (Collision Colisionando) {
		Destroy (Colisionando.gameObject);
	}
}
