/*
 * Turns and walks this object toward Jugador, but only when the straight line to Jugador first
 * hits an object named Cocoon and the distance is between LineaAtaque and LineaBusqueda. It draws
 * debug lines along the way. Separately, an on-screen button spawns proyectilBalaEnemigo with a
 * fixed push.
 */
using UnityEngine;
 
[System.Serializable]
public class Enemigo : MonoBehaviour
{
		
	public Transform Jugador;
	public int LineaBusqueda = 25;
	public int LineaAtaque = 15;
	public int GirarEnemigo = 4;
	public int CaminarEnemigo = 4;
	public Rigidbody proyectilBalaEnemigo;
	private Rigidbody bala;
	public Texture vBttTextureBotonDisparo;
	int AlturaBotonDisparo = 100;
	int AnchuraBotonDisparo = 100;
		
	int varVector3x = 100;
	int varVector3y = 100;
	int varVector3z = 300;
		
		
	public void Update ()
	{
		Debug.DrawLine (transform.position, Jugador.position, Color.green);
		Debug.DrawRay (transform.position, transform.forward * LineaBusqueda, Color.white);
		float distancia = Vector3.Distance (transform.position, Jugador.position);
 
		RaycastHit hit;
		// Linecast reports the first collider on the line, so anything else in between blocks the
		// chase.
		if (Physics.Linecast (transform.position, Jugador.position, out hit))
			if (hit.collider.gameObject.name == "Cocoon") {
				Debug.DrawLine (transform.position, Jugador.position, Color.green);
				// The two negated tests keep LineaAtaque <= distancia <= LineaBusqueda; with the
				// defaults, at 20 units it moves, while at 10 or 30 it stays put.
				if (!(distancia > LineaBusqueda)) {
					if (!(distancia < LineaAtaque)) {
 
						Quaternion rotacion = Quaternion.LookRotation (Jugador.position - transform.position,Vector3.up);
						// Slerp by Time.deltaTime * GirarEnemigo covers a fraction of the
						// remaining turn each frame, about 0.067 at 60 fps, so the turn eases out.
						transform.rotation = Quaternion.Slerp (transform.rotation,	rotacion, Time.deltaTime * GirarEnemigo);
 
						transform.Translate (Vector3.forward *	CaminarEnemigo * Time.deltaTime);      
					             	
					}
				}
 
			} else {
				Debug.DrawLine (transform.position, Jugador.position, Color.red);
			} 
		

	}
		
	public void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width - 150, Screen.height / 2 , AnchuraBotonDisparo, AlturaBotonDisparo), vBttTextureBotonDisparo)) {
			// The force uses world axes, not the enemy's facing, so every shot gets the same push
			// whatever its rotation.
			bala = Instantiate (proyectilBalaEnemigo, transform.position, transform.rotation) as Rigidbody;
			// Añadimos empuje a la bala.
			bala.rigidbody.AddForce (new Vector3 (varVector3x, varVector3y, varVector3z));
		}
			
	}

}
