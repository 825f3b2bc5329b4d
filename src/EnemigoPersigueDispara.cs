using UnityEngine;

//Con este script lograremos que nuestro objeto persiga y dispare a otro objeto (el player en el que buscamos en este caso pero puede ser cualquier otra cosa

[System.Serializable]
public class EnemigoPersigueDispara : MonoBehaviour
{
		
	public Transform Player;
	//Variable que almacenará al objeto player

	public int damp = 2;
	//Variable que almacena la velocidad de giro hacia el objeto "Player"

	public int velocidadePerseguidor = 4;
	//Variable que almacena la velocidad del que se mueve solo hacia el player

	public Rigidbody projectile;
	//Esta variable almacenará el objeto disparado por el disparador automático

	public int speed = 20;
	//Esta variable almacenará la velocidad de disparo del disparador automático

	public float vTiempoEntreDisparos = 0.5f;
	//Segundos que espera entre un disparo y el siguiente
	private float vProximoDisparo;


		
	public void OnTriggerStay ()
	{
		//Si la variable "Player" está en uso
		if (Player != null) {
			//Estas lineas comprueban que la distancia entre el objeto perseguidor y el "player" no es mayor a la señalada;
			//comprueba la distancia que hay entre dos objetos, en este caso entre el perseguidor y "Player"
			if (!(Vector3.Distance (Player.position, transform.position) >= 20)) {
				//Seguimos con la misma composición de rotación y translación
				//En este caso la translación será hacia delante en el eje z, que indica que siempre avanzará para adelante
				Quaternion rotacion = Quaternion.LookRotation (Player.position - transform.position);
				// OnTriggerStay runs once per physics step for each overlapping collider, so
				// turning and moving repeat that often; shots wait vTiempoEntreDisparos.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotacion, damp * Time.deltaTime);
				transform.Translate (0, 0, velocidadePerseguidor * Time.deltaTime);
				
				if (Time.time >= vProximoDisparo) {
					vProximoDisparo = Time.time + vTiempoEntreDisparos;
					//Esta variable será el objeto disparado, cuando queramos que dispare almacenará un disparo en la variable creada para eso en las primeras líneas del script
					Rigidbody bala = Instantiate (projectile, transform.position, transform.rotation) as Rigidbody;
					//Con "TransformDirection" hacemos que siempre vaya para adelante, usamos "speed" para indicar que la velocidad es la indicada en la variable
					bala.velocity = transform.TransformDirection (new Vector3(0,0,speed));
					// Con el "Physics.IgnoreCollision" hacemos que no chocen objeto-objetodisparado
					Physics.IgnoreCollision (bala.collider, transform.root.collider);
				}
				
				//Si no está lejos dispara
			}
		}
	}
}
