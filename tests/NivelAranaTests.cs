/*
 * Drives the spider level: pickups, enemy bullets, the energy bar, web ammo, jumps, velocity
 * components, fly kills, lives and level changes. Most tests start from Nivel() and simulate
 * contacts with Host.Trigger and Host.Collide on objects from Cosa or Copia. They read results
 * from energy fields, the bar texture name, the last played clip, PlayerPrefs, the loaded level
 * name and the HUD string from Hud(). Frame counts before a load or removal check mark delays the
 * components are expected to keep.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class NivelAranaTests : Escena
{
	[Fact]
	public void BalasEnemigasMatanAlJugadorGuardanRecordsYMuestranElAnuncio()
	{
		var p = Nivel();
		// The level is expected to have an interstitial loaded before anything happens, so it can
		// be shown on death.
		Assert.True(InterstitialAd.last.IsLoaded());
		var root = p.gameObject;
		root.GetComponent<Recursos>().vEstrellas = 2;
		var bala = Copia(p.vMisDestructores[0]);
		Host.Trigger(root, bala);
		// One bullet takes energy to 7 and switches the bar to "barra7"; three more hits end in
		// death.
		Assert.Equal(7, p.vEnergia);
		Assert.Equal("barra7", p.vBarraEnergia.texture.name);
		Assert.Equal("choca", root.audio.played.name);
		Host.Trigger(root, bala);
		Host.Trigger(root, bala);
		Host.Trigger(root, bala);
		Assert.Equal("muere", root.audio.played.name);
		Assert.True(p.vPersonaje.GetComponent<Animator>().GetBool("Muere"));
		// The star count of 2 set on Recursos is expected to be written to PlayerPrefs as the
		// record when the player dies.
		Assert.Equal(2, PlayerPrefs.GetInt("recCantidadEstrellas"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		// The ad must still be hidden after 49 frames and shown and destroyed by frame 51, after
		// which the interstitial scene loads and root is gone.
		Host.Frame(49);
		Assert.False(InterstitialAd.last.shown);
		Host.Frame(2);
		Assert.True(InterstitialAd.last.shown && InterstitialAd.last.destroyed);
		Assert.Equal("sceneInterstitial", Application.loadedLevelName);
		Assert.Null(GameObject.Find("root"));
	}

	[Fact]
	public void PuntoAdicionalCuentaCadaClicYTocaSuClip()
	{
		var punto = Nuevo<PuntoAdicional>();
		Sonido(punto);
		punto.vAudio = new AudioClip { name = "punto", length = 0.5f };
		int antes = Conteo.vConteo;
		// Two clicks add two to Conteo.vConteo and play the clip twice. Reading the counter first
		// keeps the test independent of its earlier value.
		punto.gameObject.SendMessage("OnMouseDown");
		punto.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(antes + 2, Conteo.vConteo);
		Assert.Equal("punto", punto.audio.played.name);
		Assert.Equal(2, punto.audio.plays);
	}

	[Fact]
	public void BotonesCambianAlturaYDistanciaDeLaCamaraQueSigue()
	{
		var jugador = Obj("Jugador");
		var sigue = Nuevo<SmoothFollow>("Camara", "MainCamera");
		sigue.target = jugador.transform;
		var altura = Nuevo<ModificaAlturaCamara>();
		altura.vNombreTag = "MainCamera";
		var distancia = altura.gameObject.AddComponent<ModificaDistanciaCamara>();
		distancia.vNombreTag = "MainCamera";
		Host.Frame();
		// The clicks at (150, 150) and (150, 250) are expected to set height 10 and distance 5.
		// Two frames let SmoothFollow bring the camera to y 10 and z -5 from the player at the
		// origin.
		Host.ClickGui(150, 150);
		Host.Frame();
		Host.ClickGui(150, 250);
		Host.Frame(2);
		Assert.Equal(10, sigue.height);
		Assert.Equal(5, sigue.distance);
		Assert.Equal(10, sigue.transform.position.y, 3);
		Assert.Equal(-5, sigue.transform.position.z, 3);
		// Clicking (150, 150) again drops the height back to 5, so that button toggles.
		Host.ClickGui(150, 150);
		Host.Frame();
		Assert.Equal(5, sigue.height);
	}

	[Fact]
	public void RecogerEstrellasHuevosTelasMedicinaYNivel()
	{
		var p = Nivel();
		var root = p.gameObject;
		root.GetComponent<Recursos>().vNuevoNivel = "Level-2";
		// The first HUD field starts at 3 webs, so picking up one web, one star and one egg gives
		// "4 1 1 ".
		foreach (var tag in new[] { "Estrella", "Huevo", "TelaArana" }) Host.Trigger(root, Cosa(tag, tag));
		Assert.Equal("4 1 1 ", Hud());
		Host.Trigger(root, Copia(p.vMisDestructores[0]));
		Host.Trigger(root, Cosa("Medicina", "Medicina"));
		// A hit leaves 7 and the medicine adds one, giving 8 and "barra8".
		Assert.Equal(8, p.vEnergia);
		Assert.Equal("barra8", p.vBarraEnergia.texture.name);
		Host.Trigger(root, Cosa("NLevel", "NLevel"));
		// Touching NLevel stores vNuevoNivel under "NuevoNivel", and the interstitial scene is
		// expected to load between frames 98 and 101.
		Assert.Equal("Level-2", PlayerPrefs.GetString("NuevoNivel"));
		Host.Frame(98);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(3);
		Assert.Equal("sceneInterstitial", Application.loadedLevelName);
	}

	[Fact]
	public void FinalCargaAlAlcanzarAmbosTotalesAunqueSobren()
	{
		// The totals need one star and one egg and two eggs are already held, so the web pickup
		// alone must not finish the level.
		var r = Nivel().GetComponent<Recursos>();
		r.vCantidadEstrellas = 1;
		r.vCantidadHuevos = 1;
		r.vHuevos = 2;
		Host.Trigger(r.gameObject, Cosa("TelaArana", "TelaArana"));
		Assert.Equal("", Application.loadedLevelName);
		// The star meets both totals, and the extra egg must not block loading "Final".
		Host.Trigger(r.gameObject, Cosa("Estrella", "Estrella"));
		Assert.Equal("Final", Application.loadedLevelName);
	}

	[Fact]
	public void BotonesLanzanTelasDesdeElDisparadorHastaAgotarlas()
	{
		var p = Nivel();
		var root = p.gameObject;
		// Moving the Disparador lets the test check that the launched web spawns at its position.
		GameObject.Find("Disparador").transform.position = new Vector3(1, 2, 0);
		var tela = Nuevo<BotonDisparaTelaAraña>();
		var misil = Nuevo<BotonDisparaMissil>();
		misil.vPlayerRB = root.rigidbody;
		misil.vPotenciaSalto = 50;
		Host.Frame();
		tela.gameObject.SendMessage("OnMouseDown");
		var web = GameObject.Find("TelaArana(Clone)");
		Assert.Equal(new Vector3(1, 2, 0), web.transform.position);
		// The web flies at 30 along +X and ignores the player's collider; one shot lowers the web
		// count from 3 to 2.
		Assert.Equal(new Vector3(30, 0, 0), web.rigidbody.velocity);
		Assert.True(Physics.GetIgnoreCollision(web.collider, root.collider));
		Assert.Equal("2", Hud().Split(' ')[0]);
		// Renaming each launched web keeps the next GameObject.Find on "TelaArana(Clone)" pointing
		// at the newest one.
		web.name = "Lanzada";
		// Each missile click uses a web and moves the player. Two clicks with power 50 leave
		// vertical velocity -2 and the count at 0.
		misil.gameObject.SendMessage("OnMouseDown");
		misil.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(-2, root.rigidbody.velocity.y, 3);
		Assert.Equal("0", Hud().Split(' ')[0]);
		GameObject.Find("TelaArana(Clone)").name = "Lanzada";
		GameObject.Find("TelaArana(Clone)").name = "Lanzada";
		// With no webs left the button must spawn nothing, and the count stays 0.
		tela.gameObject.SendMessage("OnMouseDown");
		Assert.Null(GameObject.Find("TelaArana(Clone)"));
		Assert.Equal("0", Hud().Split(' ')[0]);
	}

	[Fact]
	public void MoscasAplastadasDanEstrellaYHuevoCadaQuince()
	{
		Nivel();
		var clip = new AudioClip { name = "aplasta" };
		// Fourteen tapped flies plus one web-hit target make fifteen kills, the point at which a
		// star and an egg are awarded.
		var moscas = Enumerable.Range(0, 14).Select(i =>
		{
			var toque = Nuevo<DestruyemeFxTouch>("Mosca");
			Sonido(toque);
			toque.vEfectoDestruccion = Prefab("Aplastada");
			toque.vAudioAplastaMosca = clip;
			return toque.gameObject;
		}).ToList();
		var golpeada = Nuevo<QuienMeDestruyeSonidoChoqueUpdateMoscasMuertas>("Golpeada");
		Sonido(golpeada);
		golpeada.vEfectoDestruccion = Prefab("Aplastada");
		golpeada.vMisDestructores = new[] { Prefab("Tela", "TelaArana") };
		Host.Frame();
		// A second tap on the same fly must be ignored: one clip, one crushed effect and a kill
		// count of 1 in the HUD.
		moscas[0].SendMessage("OnMouseDown");
		moscas[0].SendMessage("OnMouseDown");
		Assert.Equal("aplasta", moscas[0].audio.played.name);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Aplastada(Clone)");
		Assert.Equal("3   1", Hud());
		// Sixteen frames are enough for the tapped fly to be removed, leaving thirteen.
		Host.Frame(16);
		Assert.Equal(13, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "Mosca"));
		foreach (var m in moscas.Skip(1)) m.SendMessage("OnMouseDown");
		var tela = Cosa("Tela", "TelaArana");
		// The second trigger with the same web must not count again. The fifteenth kill awards one
		// star and one egg, shown as "3 1 1 0".
		Host.Trigger(golpeada.gameObject, tela);
		Host.Trigger(golpeada.gameObject, tela);
		Assert.Equal("3 1 1 0", Hud());
		Host.Frame();
		// The web-hit target is removed one frame after its kill.
		Assert.Null(GameObject.Find("Golpeada"));
	}

	[Fact]
	public void LaBarraSeLimitaLaAlarmaSuenaEnCeroYElAbismoMata()
	{
		var p = Nivel();
		var prueba = Nuevo<ProbandoAsigImgEnergia>();
		// A pVal of 12 is above the bar's range, so the energy and the bar are expected to clamp
		// at 10.
		prueba.pVal = 12;
		Host.Frame();
		p.vEnergia = 3;
		prueba.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("barra10", p.vBarraEnergia.texture.name);
		Assert.Equal(10, p.vEnergia);
		p.vEnergia = 3;
		// A hit from 3 drops the bar to "barra0" and plays the "baja" alarm. Yet 60 frames later
		// the player still exists, so zero energy alone does not kill.
		Host.Trigger(p.gameObject, Copia(p.vMisDestructores[0]));
		Assert.Equal("baja", p.audio.played.name);
		Assert.Equal("barra0", p.vBarraEnergia.texture.name);
		Host.Frame(60);
		Assert.NotNull(GameObject.Find("root"));
		// Touching "Abismo" kills regardless of energy, shown by the "muere" clip.
		Host.Trigger(p.gameObject, Cosa("Abismo"));
		Assert.Equal("muere", p.audio.played.name);
	}

	[Fact]
	public void DosSaltosHastaTocarElPisoYSonidoDeContactoEnTierra()
	{
		var cuerpo = Nuevo<Rigidbody>("Jugador");
		var salto = Nuevo<Jump>("Salto", "Jump");
		Sonido(salto);
		salto.vPlayerRB = cuerpo;
		salto.vPotenciaSaltoX = salto.vPotenciaSaltoY = 50;
		Nuevo<EnElPiso>();
		var contacto = Nuevo<DestructorContactSound>();
		Sonido(contacto);
		contacto.vMisDestructores = new[] { Prefab("Pincho", "Enemigo") };
		Host.Frame();
		// Three taps give only two jumps. Each adds 1 to X and Y, so velocity is (2, 2, 0) and the
		// clip plays twice.
		for (int i = 0; i < 3; i++) salto.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, salto.audio.plays);
		Assert.Equal(new Vector3(2, 2, 0), cuerpo.velocity);
		var pincho = Cosa("Pincho", "Enemigo");
		// While the player is airborne, the contact sound stays silent for an enemy.
		Host.Trigger(contacto.gameObject, pincho);
		Assert.Equal(0, contacto.audio.plays);
		// Landing on a Piso-tagged object clears both jump flags. After that the enemy contact
		// plays once and an untagged rock plays nothing.
		Host.Trigger(GameObject.Find("go"), Cosa("Suelo", "Piso"));
		Assert.False(salto.vPrimerSalto || salto.vSegundoSalto);
		Host.Trigger(contacto.gameObject, pincho);
		Host.Trigger(contacto.gameObject, Cosa("Roca"));
		Assert.Equal(1, contacto.audio.plays);
		salto.gameObject.SendMessage("OnMouseDown");
		// After landing a new jump is allowed, and it plays the clip a third time.
		Assert.Equal(3, salto.audio.plays);
	}

	[Fact]
	public void EmpujeVelocidadConstanteConAceleracionYVelocidadInicial()
	{
		var adelante = Nuevo<Forward>();
		adelante.vPlayerRB = adelante.gameObject.AddComponent<Rigidbody>();
		adelante.vForwardPower = 50;
		adelante.gameObject.SendMessage("OnMouseDown");
		// A power of 50 is expected to give the player a velocity of 1 along X.
		Assert.Equal(new Vector3(1, 0, 0), adelante.vPlayerRB.velocity);
		var constante = Nuevo<VelocidadConstante>();
		constante.gameObject.AddComponent<Rigidbody>();
		Sonido(constante);
		constante.vEfectoDestruccion = Prefab("Estela");
		var inicial = Nuevo<SetVelocity>();
		inicial.gameObject.AddComponent<Rigidbody>();
		inicial.transform.rotation = Quaternion.Euler(0, 90, 0);
		inicial.vVelocidad = 2;
		Host.Frame();
		// VelocidadConstante holds X at 1. SetVelocity with speed 2 under a 90-degree yaw ends on
		// -Z, where the local +X axis points after that turn.
		Assert.Equal(1, constante.rigidbody.velocity.x);
		Assert.Equal(0, inicial.rigidbody.velocity.x, 3);
		Assert.Equal(-2, inicial.rigidbody.velocity.z, 3);
		// A click raises the speed to 6 and spawns the trail effect; the boost lasts past 50
		// frames and is gone by 75.
		constante.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(6, constante.rigidbody.velocity.x);
		Assert.NotNull(GameObject.Find("Estela(Clone)"));
		Host.Frame(50);
		Assert.Equal(6, constante.rigidbody.velocity.x);
		Host.Frame(25);
		Assert.Equal(1, constante.rigidbody.velocity.x);
	}

	[Fact]
	public void PerderVidasCaerYGolpesQueQuitanEnergia()
	{
		// Each call builds a fresh player with one life, so the two collisions below use separate
		// instances.
		DestruyePlayer Jugador()
		{
			var d = Nuevo<DestruyePlayer>("Jugador");
			Sonido(d, 0.2f);
			d.vNombreEnemigo = "Avispa";
			d.vNombreNivelCargar = "Level-1";
			d.vVidasPlayer = 1;
			return d;
		}
		var avispa = Cosa("Avispa");
		// One wasp hit reloads "Level-1" within 11 frames, and the player object is removed by
		// frame 26.
		Host.Collide(Jugador().gameObject, avispa);
		Host.Frame(11);
		Assert.Equal("Level-1", Application.loadedLevelName);
		Host.Frame(15);
		Assert.Null(GameObject.Find("Jugador"));
		// The same setup now ends in the interstitial scene, so the test relies on state kept from
		// the first loss rather than on vVidasPlayer alone.
		Host.Collide(Jugador().gameObject, avispa);
		Host.Frame(11);
		Assert.Equal("sceneInterstitial", Application.loadedLevelName);
		var cae = Nuevo<PlayerAutoDestruccion>();
		cae.vNivelACargar = 4;
		Host.Collide(cae.gameObject, Cosa("Terreno"));
		// PlayerAutoDestruccion loads vNivelACargar by index on hitting terrain, and
		// RestartOnHeadHit loads index 0.
		Assert.Equal(4, Application.loadedLevel);
		Host.Collide(Nuevo<RestartOnHeadHit>().gameObject, Cosa("Head"));
		Assert.Equal(0, Application.loadedLevel);
		var energia = Nuevo<DestruyemeFx_EnergiaPlayer>();
		Sonido(energia);
		energia.vEfectoDestruccion = Prefab("Chispa");
		energia.vMiDestructor = Prefab("Bala", "Enemigo");
		energia.vEnergia = 5;
		energia.vPerdidaEnergia = 3;
		energia.vSceneInsterstitial = "Perdiste";
		// A rock does nothing; a tagged bullet takes 3 of the 5 energy and plays the sound once.
		Host.Trigger(energia.gameObject, Cosa("Roca"));
		Host.Trigger(energia.gameObject, Cosa("Bala", "Enemigo"));
		Assert.Equal(2, energia.vEnergia);
		Assert.Equal(1, energia.audio.plays);
		// The second hit drops energy to -1. After 24 frames the level index is still 0 from the
		// earlier restart, and by frame 26 "Perdiste" is loaded.
		Host.Trigger(energia.gameObject, Cosa("Bala", "Enemigo"));
		Host.Frame(24);
		Assert.Equal(0, Application.loadedLevel);
		Host.Frame(2);
		Assert.Equal("Perdiste", Application.loadedLevelName);
	}
}
