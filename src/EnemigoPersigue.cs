/*
 * Each frame, draws a white debug ray of length LineaBusqueda along this object's forward axis.
 */
using UnityEngine;
 
[System.Serializable]
public class EnemigoPersigue : MonoBehaviour
{
		
	public Transform Jugador;
	public int LineaBusqueda = 25;
	public int LineaAtaque = 15;
	public int GirarEnemigo = 4;
	public int CaminarEnemigo = 4;
	private int DistanciaJugador = 4;
		
		
	public void Update ()
	{
		Debug.DrawRay (transform.position, transform.forward * LineaBusqueda, Color.white);
	
	}
}
