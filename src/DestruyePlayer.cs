/*
 * When an object named vNombreEnemigo hits this one, it plays the audio clip and waits for the
 * clip's length. It then schedules its own destruction and loads vNombreNivelCargar, or the
 * interstitial scene once losses exceed vVidasPlayer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestruyePlayer : MonoBehaviour
{
	
	public string vNombreEnemigo;
	[System.NonSerialized]
	static byte vVidasPlayerPerdidas;
	byte vVidasPlayerPerdidasReset;
	public string vNombreNivelCargar;
	public float vTiempoDestrucccion = 0.3f;
	public string vNombreEscenaInterstitial = "sceneInterstitial";
	public byte vVidasPlayer = 3;
		
	public void Start ()
	{
		
	}
		
	public IEnumerator OnCollisionEnter (Collision vObjChoca)
	{
		if (vObjChoca.gameObject.name == vNombreEnemigo) {
		
			audio.Play ();
			yield return new WaitForSeconds (audio.clip.length);
			Destroy (gameObject, vTiempoDestrucccion);
			vVidasPlayerPerdidas++;
			// The static count survives scene loads; with vVidasPlayer 3, hits one to three reload
			// the level, and the fourth resets the count and loads the interstitial.
			if (vVidasPlayerPerdidas > vVidasPlayer) {
				vVidasPlayerPerdidas = vVidasPlayerPerdidasReset;
				Application.LoadLevel (vNombreEscenaInterstitial);
			} else
				Application.LoadLevel (vNombreNivelCargar);
		}
	}
}
