using UnityEngine;

[System.Serializable]
public class Disparar3 : MonoBehaviour
{
	
	public int velocidad = 1000;
	//La variable anterior será la fuerza del disparo
		
	public Transform crearDisparo;
	//Está variable almacenará el objeto que se creará con el disparo
		
	public Transform crearBomba;
	//Está variable almacenará el objeto que se creará con el disparo
		
	//La función Update se ejecuta cada fotograma
	public void Update ()
	{
			
		// GetKey fires every frame while held, so the spawn rate depends on frame rate, not on a
		// cooldown.
		if (Input.GetKey (KeyCode.Mouse0)) {
				
			//Creamos el disparo/objeto disparado en nuestra posición y lo almacenamos en la variable
			Transform bala = Instantiate (crearDisparo, this.transform.position, Quaternion.identity) as Transform;
			//Quaternion.identity es igual a los grados 0. Si usasemos this.transform.rotation el objeto copiaria la rotación del objeto al que está asociado el script
			//this.transform.position indica la posición en la que queremos que aparezca el objeto (nuestra posición actual)
				
				
			//Puesto que el objeto/disparo tiene un componente físico (rigidbody) le vamos a aplicar una fuerza/aceleración 
			bala.rigidbody.AddForce (this.transform.forward * velocidad);
			//Con this.transfom.forward indicamos hacia donde apuntará la linea del objeto y eso quiere decir donde va a permanecer, ya que es una línea recta.
				
				
		}
		if (Input.GetKey (KeyCode.Mouse1)) {
				
			//Los comentarios se expilican igual que en el anterior if
			Transform bala = Instantiate (crearBomba, this.transform.position, Quaternion.identity) as Transform;
			// AddForce with the default Force mode is applied over one physics step, so the launch
			// speed depends on the rigidbody mass as well as velocidad.
			bala.rigidbody.AddForce (this.transform.forward * velocidad);
				
		}
			
	}
}
