using UnityEngine;

[System.Serializable]
public class Disparo : MonoBehaviour
{
	
	Rigidbody bala;

	public int vVerticalBtnsColores = 180;
		
	public Texture vBttTextureBotonDisparo;
	public Texture vBttTextureBala1;
	public Texture vBttTextureBala2;
	public Texture vBttTextureBala3;
	public Texture vBttTextureBala4;
	public Texture vBttTextureBala5;
		
	public int BalaAtaque = 1;
		
	int AlturaBoton = 100;
	int AnchuraBoton = 80;
	int AlturaBotonDisparo = 100;
	int AnchuraBotonDisparo = 100;
	public int MargenBotonIndicadorHor = 125;
		
	int varVector3x = 300;
	int varVector3y = 10;
	int varVector3z = 300;
	public Rigidbody proyectilBala1;
	public Rigidbody proyectilBala2;
	public Rigidbody proyectilBala3;
	public Rigidbody proyectilBala4;
	public Rigidbody proyectilBala5;
	public float velocidadProyectil = 20;
		
		

	/// <summary>
	/// OnGUI can run several times a frame, but GUI.Button returns true only on the event that
	/// completes the click, so each click fires one bullet.
	/// </summary>
	public void OnGUI ()
	{
		//Si tocamos el boton de disparo, disparamos la bala correspondiente
		if (GUI.Button (new Rect (Screen.width - 150, Screen.height / 2 + 100, AnchuraBotonDisparo, AlturaBotonDisparo), vBttTextureBotonDisparo)) {
			// Each branch spawns the chosen colour prefab; BalaAtaque only ever takes values 1 to
			// 5 from the buttons below.
			if (BalaAtaque == 1) {
				bala = Instantiate (proyectilBala1, transform.position, transform.rotation) as Rigidbody;
				// The bullet starts inside the shooter, so collision with the root collider is
				// turned off to stop it hitting the player at once.
				Physics.IgnoreCollision (bala.collider, transform.root.collider, true);
				audio.Play ();
				// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
				bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
			}
			if (BalaAtaque == 2) {
				bala = Instantiate (proyectilBala2, transform.position, transform.rotation) as Rigidbody;
				Physics.IgnoreCollision (bala.collider, transform.root.collider, true);
				audio.Play ();
				// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
				bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
			}
			if (BalaAtaque == 3) {
				bala = Instantiate (proyectilBala3, transform.position, transform.rotation) as Rigidbody;
				Physics.IgnoreCollision (bala.collider, transform.root.collider, true);
				audio.Play ();
				// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
				bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
			}
			if (BalaAtaque == 4) {
				bala = Instantiate (proyectilBala4, transform.position, transform.rotation) as Rigidbody;
				Physics.IgnoreCollision (bala.collider, transform.root.collider, true);
				audio.Play ();
				// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
				bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
			}
			if (BalaAtaque == 5) {
				bala = Instantiate (proyectilBala5, transform.position, transform.rotation) as Rigidbody;
				Physics.IgnoreCollision (bala.collider, transform.root.collider, true);
				audio.Play ();
				// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
				bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
			}
			// Esta solución es mejor que esperar a que el objeto no pueda disparar al chocar porque así podras disparar 2 seguidas antes de que se dañe para que el player pueda esquivarlo
			bala.velocity = transform.TransformDirection (new Vector3 (0, 0, velocidadProyectil));
		}
		//Parte para elejir tipo de color de la bala
		if (GUI.Button (new Rect (Screen.width / 4 + 100, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala1))
			BalaAtaque = 1;
		// Colour buttons are spaced 100 pixels apart from a quarter of the screen width, each 80
		// wide, leaving a 20 pixel gap.
		if (GUI.Button (new Rect (Screen.width / 4 + 200, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala2))
			BalaAtaque = 2;
		if (GUI.Button (new Rect (Screen.width / 4 + 300, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala3))
			BalaAtaque = 3;
		if (GUI.Button (new Rect (Screen.width / 4 + 400, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala4))
			BalaAtaque = 4;
		if (GUI.Button (new Rect (Screen.width / 4 + 500, Screen.height / 2 + vVerticalBtnsColores, AnchuraBoton, AlturaBoton), vBttTextureBala5))
			BalaAtaque = 5;
		//Indicador del color elejido	
		if (BalaAtaque == 1)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala1);
		// The indicator is a button drawn only for display; its click result is ignored.
		if (BalaAtaque == 2)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala2);
		if (BalaAtaque == 3)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala3);
		if (BalaAtaque == 4)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala4);
		if (BalaAtaque == 5)
			GUI.Button (new Rect (Screen.width - MargenBotonIndicadorHor, Screen.height / 6, AnchuraBoton, AlturaBoton), vBttTextureBala5);
	}
}
