using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class NivelAranaTests : Escena
{
	[Fact]
	public void J19_BalasEnemigasMatanAlJugadorGuardanRecordsYMuestranElAnuncio()
	{
		var p = Nivel();
		Assert.True(InterstitialAd.last.IsLoaded());
		var root = p.gameObject;
		root.GetComponent<Recursos>().vEstrellas = 2;
		var bala = Copia(p.vMisDestructores[0]);
		Host.Trigger(root, bala);
		Assert.Equal(7, p.vEnergia);
		Assert.Equal("barra7", p.vBarraEnergia.texture.name);
		Assert.Equal("choca", root.audio.played.name);
		Host.Trigger(root, bala);
		Host.Trigger(root, bala);
		Host.Trigger(root, bala);
		Assert.Equal("muere", root.audio.played.name);
		Assert.True(p.vPersonaje.GetComponent<Animator>().GetBool("Muere"));
		Assert.Equal(2, PlayerPrefs.GetInt("recCantidadEstrellas"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Host.Frame(49);
		Assert.False(InterstitialAd.last.shown);
		Host.Frame(2);
		Assert.True(InterstitialAd.last.shown && InterstitialAd.last.destroyed);
		Assert.Equal("sceneInterstitial", Application.loadedLevelName);
		Assert.Null(GameObject.Find("root"));
	}

	[Fact]
	public void J13_PuntoAdicionalCuentaCadaClicYTocaSuClip()
	{
		var punto = Nuevo<PuntoAdicional>();
		Sonido(punto);
		punto.vAudio = new AudioClip { name = "punto", length = 0.5f };
		int antes = Conteo.vConteo;
		punto.gameObject.SendMessage("OnMouseDown");
		punto.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(antes + 2, Conteo.vConteo);
		Assert.Equal("punto", punto.audio.played.name);
		Assert.Equal(2, punto.audio.plays);
	}

	[Fact]
	public void J39_BotonesCambianAlturaYDistanciaDeLaCamaraQueSigue()
	{
		var jugador = Obj("Jugador");
		var sigue = Nuevo<SmoothFollow>("Camara", "MainCamera");
		sigue.target = jugador.transform;
		var altura = Nuevo<ModificaAlturaCamara>();
		altura.vNombreTag = "MainCamera";
		var distancia = altura.gameObject.AddComponent<ModificaDistanciaCamara>();
		distancia.vNombreTag = "MainCamera";
		Host.Frame();
		Host.ClickGui(150, 150);
		Host.Frame();
		Host.ClickGui(150, 250);
		Host.Frame(2);
		Assert.Equal(10, sigue.height);
		Assert.Equal(5, sigue.distance);
		Assert.Equal(10, sigue.transform.position.y, 3);
		Assert.Equal(-5, sigue.transform.position.z, 3);
		Host.ClickGui(150, 150);
		Host.Frame();
		Assert.Equal(5, sigue.height);
	}
}
