using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour {

	public Transform target;
	// El objetivo a seguir

	// Hacemos que el objeto mire siempre hacia el objetivo señalado
	public void Update () {
		// Throws every frame if target is not assigned.
		transform.LookAt (target);
	}
}
