/*
 * Tracks the player's energy: trigger hits from clones of the listed destructor prefabs spend
 * energy, update a bar texture, and play either the crash or the low-energy sound. Dropping below
 * zero, or touching the object named like vObjMuerteInminente, runs the death coroutine. That
 * coroutine saves the eggs and stars from Recursos as records when neither falls short, then shows
 * an interstitial and loads vSceneInsterstitial. Start must run first, because it caches the
 * starting energy as the bar's cap and requests the ad.
 */
using UnityEngine;
using System.Collections;

public class PlayerDestruido : MonoBehaviour {
	public string vSceneInsterstitial;
	public GameObject[] vMisDestructores;
	public GameObject vEfectoDestruccion;
	public GameObject vEfectoDestruccionEnergiaCero;
	public int vEnergia;
	private int vEnergiaAux;
	public int vPerdidaEnergia;
	
	public GUITexture vBarraEnergia;
	public Texture[] vBarraEnergiaNiveles;
	
	public AudioClip vSonidoEnergiaBaja;
	public int vNivelEnergiaActivaAlarma = 0;
	public AudioClip vSonidoPlayerChoca;
	public AudioClip vSonidoPlayerDestruido;
	private Animator vAnimator;
	public GameObject vPersonaje;
	public string vAnimationName = "";
	public bool vValor;
	
	public GameObject vObjMuerteInminente;
	
	Recursos vScriptRecursos;
	LlamarRequestInterstitial vScriptInterstitial;
	bool vMuriendo;
	
	public void Start() {
		// vEnergiaAux is the cap that fSetBarraEnergia uses, so energy is never shown or kept
		// above the starting value.
		vEnergiaAux = vEnergia;
		fSetBarraEnergia(vEnergia);
		vAnimator = (Animator)(vPersonaje.GetComponent("Animator"));
		vScriptRecursos = (Recursos)(gameObject.GetComponent("Recursos"));
		
		vScriptInterstitial = (LlamarRequestInterstitial)(GameObject.Find ("GOInsterstitialAd").GetComponent("LlamarRequestInterstitial"));
		vScriptInterstitial.RequestInterstitial ();
	}
	
	public void OnTriggerEnter(Collider vObjChoca) {
		// The match is by name, not tag, and this check does not skip the destructor loop below,
		// so one contact can do both.
		if (vObjChoca.gameObject.name == vObjMuerteInminente.gameObject.name) StartCoroutine(fPlayerMuere());
		
		for (int i = 0; i < vMisDestructores.Length ; i ++){
			// Spawned copies carry the "(Clone)" suffix, so only instantiated copies of a listed
			// prefab match, not an object placed under the prefab's own name.
			if (vObjChoca.gameObject.name == vMisDestructores[i].gameObject.name + "(Clone)"){
				Instantiate (vEfectoDestruccion,(transform.position), (transform.rotation));
				vEnergia -= vPerdidaEnergia;
				
				// The alarm plays when 0 <= energy <= threshold.
				if (vEnergia <= vNivelEnergiaActivaAlarma && vEnergia >= 0) {
					audio.clip = vSonidoEnergiaBaja;
					audio.Play();
				}
				// Above the threshold the crash sound plays instead, while below zero neither
				// sound plays and the death sound follows; with a threshold of 2, energy 3
				// crashes, 2 alarms and -1 plays neither.
				if (vEnergia > vNivelEnergiaActivaAlarma) {
					audio.clip = vSonidoPlayerChoca;
					audio.Play();
				}
				
				fSetBarraEnergia (vEnergia);
				
				if (vEnergia < 0) StartCoroutine(fPlayerMuere());
				
				// Only the first matching destructor counts, so one contact costs vPerdidaEnergia
				// just once.
				break;
			}
		}
	}
	
	public IEnumerator fPlayerMuere (){
		// The player dies once, even if more hits arrive during the one-second wait.
		if (vMuriendo) yield break;
		vMuriendo = true;
		
		audio.clip = vSonidoPlayerDestruido;
		audio.Play();
		
		Instantiate (vEfectoDestruccionEnergiaCero,(transform.position), (transform.rotation));
		vAnimator.SetBool (vAnimationName, vValor);
		
		
		// Both counts must reach their records, so with 10 stars and 5 eggs stored, a run of 12
		// stars and 4 eggs saves nothing.
		if (vScriptRecursos.vEstrellas >= PlayerPrefs.GetInt("recCantidadEstrellas") && vScriptRecursos.vHuevos >= PlayerPrefs.GetInt("recCantidadHuevos")){
			PlayerPrefs.SetInt ("recCantidadHuevos", vScriptRecursos.vHuevos);
			PlayerPrefs.SetInt ("recCantidadEstrellas", vScriptRecursos.vEstrellas);
			PlayerPrefs.Save ();
		}
		yield return new WaitForSeconds(1);
		vScriptInterstitial.ShowInterstitial();
		vScriptInterstitial.fDestruirInterstitial();
		Application.LoadLevel (vSceneInsterstitial);
		Destroy(gameObject);
	}
	
	public void fSetBarraEnergia (int pVal){
		
		// Clamps to the starting energy and writes the result back, so any gain beyond it is lost.
		if (pVal > vEnergiaAux) {
			pVal = vEnergiaAux;
			vEnergia = vEnergiaAux;
		}
		
		// Only values 0 to 10 change the texture, indexing vBarraEnergiaNiveles directly, so that
		// array needs an entry for each level up to the starting energy; negative values and
		// values above 10 leave the bar unchanged.
		switch (pVal) {
		case 10:	vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 9:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 8:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 7:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 6:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 5:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 4:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 3:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 2:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 1:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		case 0:		vBarraEnergia.texture = vBarraEnergiaNiveles[pVal]; break;
		default:	break;
		}
	}
}
