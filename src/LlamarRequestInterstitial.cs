using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ad on the GameObject "GOInsterstitialAd": requested at start by PlayerDestruido,
/// shown and destroyed when the player dies.
/// </summary>
[System.Serializable]
public class LlamarRequestInterstitial : MonoBehaviour {
	public string vIdBloqueAnuncio = "ca-app-pub-3940256099942544/1033173712";
	private InterstitialAd vInterstitial;
	
	public void RequestInterstitial () {
		vInterstitial = new InterstitialAd(vIdBloqueAnuncio);
		vInterstitial.LoadAd(new AdRequest.Builder().Build());
	}
	
	public void ShowInterstitial () {
		if (vInterstitial.IsLoaded()) vInterstitial.Show();
	}
	
	public void fDestruirInterstitial () {
		vInterstitial.Destroy();
	}
}
