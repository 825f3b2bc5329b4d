/*
 * While the left mouse button is held, each frame casts a ray along the main camera's view. On a
 * hit, it spawns a pushed punto_prefab copy and a SplashObject at that point.
 */
using UnityEngine;

[System.Serializable]
public class Disparar : MonoBehaviour
{
	
	public GameObject SplashObject;
	public bool UseRotation;
	public GameObject punto;
	public GameObject punto_prefab;
		
	public void Update ()
	{
		if (Input.GetKey (KeyCode.Mouse0)) {
			RaycastHit hit;
 
			if (Physics.Raycast (Camera.main.transform.position, Camera.main.transform.forward, out hit, Mathf.Infinity)) {
				punto = Instantiate (punto_prefab, hit.point, transform.rotation) as GameObject;
				punto.rigidbody.AddRelativeForce (new Vector3 (0, 0, 15), ForceMode.Impulse);
 
				Quaternion rotacion = Quaternion.identity;
 
				// UseRotation turns the splash so its up axis matches the surface normal.
				if (UseRotation)
 
					rotacion = Quaternion.FromToRotation (Vector3.up, hit.normal);
 
				Instantiate (SplashObject, hit.point, rotacion);
			}
		}
	}
}
