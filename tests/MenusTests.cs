/*
 * Checks the menu, level-select, sound, record and HUD-label scripts. The tests click GUI points,
 * send OnMouseDown, hold keys and advance frames, then read Application.loadedLevelName and
 * loadedLevel, PlayerPrefs keys, AudioSource play counts and the calls recorded in GUI.drawn.
 * Several scripts play a clip and load only afterwards, so tests give the clip a length and step
 * frames past it. PlayerPrefs is shared state that tests seed and read directly. Sizes given as
 * screen fractions resolve against 800 by 600 until a test changes the resolution.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusTests : Escena
{
	/// <summary>
	/// True if any recorded GUI draw carried exactly this text.
	/// </summary>
	static bool Dibujado(string texto) => GUI.drawn.Any(d => d.text == texto);

	[Fact]
	public void MenuSiembraElNivelYSusBotonesCarganEscenas()
	{
		var menu = Nuevo<Menu>();
		// A 1 s clip, so the music is still playing when checked.
		Sonido(menu, 1);
		menu.vNombreEscenaDefault = "Level-1";
		Host.Frame();
		// With no saved level, the first frame writes the default into NivelActual.
		Assert.Equal("Level-1", PlayerPrefs.GetString("NivelActual"));
		Assert.True(menu.audio.isPlaying);
		// The click at (10, 310) loads the saved level; the one at (300, 450) opens MenuNiveles.
		Host.ClickGui(10, 310);
		Host.Frame();
		Assert.Equal("Level-1", Application.loadedLevelName);
		Host.ClickGui(300, 450);
		Host.Frame();
		Assert.Equal("MenuNiveles", Application.loadedLevelName);
	}

	[Fact]
	public void LastDuranteElClipCargaElNivelGuardado()
	{
		PlayerPrefs.SetString("NivelActual", "Level-3");
		var menu = Nuevo<Menu>();
		Sonido(menu, 1);
		menu.vNombreEscenaDefault = "Level-1";
		Host.Frame();
		// With NivelActual already saved, this button loads Level-3 rather than the default, even
		// while the 1 s clip plays.
		Host.ClickGui(610, 310);
		Host.Frame();
		Assert.Equal("Level-3", Application.loadedLevelName);
	}

	[Fact]
	public void ObjetosDeMenuSuenanYLuegoCargan()
	{
		PlayerPrefs.SetString("NivelActual", "Level-4");
		var cargar = Nuevo<MenuCargarNivel>();
		cargar.vNombreNivelCargar = "Creditos";
		var niveles = Nuevo<MenuNiveles>();
		var nueva = Nuevo<NuevaPartida>();
		nueva.vNombreNivelCargar = "Level-1";
		var continuar = Nuevo<MenuContinue>();
		// Each object gets a 0.2 s clip. Right after a mouse-down only the sound has played, and
		// the load follows 11 frames later.
		foreach (var c in new Component[] { cargar, niveles, nueva, continuar }) Sonido(c, 0.2f);
		Host.Frame();
		cargar.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(1, cargar.audio.plays);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(11);
		Assert.Equal("Creditos", Application.loadedLevelName);
		niveles.gameObject.SendMessage("OnMouseDown");
		Host.Frame(11);
		Assert.Equal("MenuNiveles", Application.loadedLevelName);
		continuar.gameObject.SendMessage("OnMouseDown");
		Host.Frame(11);
		Assert.Equal("Level-4", Application.loadedLevelName);
		// NuevaPartida deletes NivelActual at once, before its delayed load. A later MenuContinue
		// with a default writes that default back on its first frame.
		nueva.gameObject.SendMessage("OnMouseDown");
		Assert.False(PlayerPrefs.HasKey("NivelActual"));
		Host.Frame(11);
		Assert.Equal("Level-1", Application.loadedLevelName);
		var otra = Nuevo<MenuContinue>();
		otra.vNombreEscenaDefault = "Level-1";
		Host.Frame();
		Assert.Equal("Level-1", PlayerPrefs.GetString("NivelActual"));
	}

	[Fact]
	public void LaGrillaTocaElClipDeCadaBotonYCargaLosCincoPrimeros()
	{
		var camara = Nuevo<AudioSource>("Camara", "MainCamera");
		var grilla = Nuevo<LevelSelect>();
		// Clips are named by button number from 1. The first button plays pedo1 and loads index 7,
		// the value stored at vEscena[1].
		for (int i = 0; i < grilla.vPedos.Length; i++) grilla.vPedos[i] = new AudioClip { name = "pedo" + (i + 1) };
		grilla.vEscena[1] = 7;
		Host.Frame();
		Host.ClickGui(51, 81);
		Host.Frame();
		Assert.Equal("pedo1", camara.played.name);
		Assert.Equal(7, Application.loadedLevel);
		Host.ClickGui(411, 441);
		Host.Frame();
		Assert.Equal("pedo30", camara.played.name);
		// Thirty draws, one per button of the grid.
		Assert.Equal(30, GUI.drawn.Count);
	}

	[Fact]
	public void LevelStartOnClickGuardaElNivelYTocaElClic()
	{
		var inicio = Nuevo<LevelStartOnClick>();
		Sonido(inicio);
		inicio.gameObject.SendMessage("OnMouseDown");
		// The level name is saved at once, but the click sound plays only after 26 frames.
		Assert.Equal("Level-1", PlayerPrefs.GetString("NuevoNivel"));
		Assert.Equal(0, inicio.audio.plays);
		Host.Frame(26);
		Assert.Equal(1, inicio.audio.plays);
	}

	[Fact]
	public void SalirYLasTeclasHomeYAtras()
	{
		var salir = Nuevo<Salir>();
		Sonido(salir, 0.2f);
		salir.gameObject.SendMessage("OnMouseDown");
		// Quitting waits for the 0.2 s clip: not on the mouse-down, only 11 frames later.
		Assert.False(Application.quit);
		Host.Frame(11);
		Assert.True(Application.quit);
		// The quit flag is reset by hand between checks.
		Application.quit = false;
		Nuevo<RespuestaHomeBackButtoms2>().vBackScene = "Menu";
		Host.HoldKey(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Application.quit);
		Host.HoldKey(KeyCode.Home);
		Host.Frame();
		Assert.True(Application.quit);
		Application.quit = false;
		// Escape is still held, so RespuestaHomeBackButtoms quits on Escape alone.
		Host.HoldKey(KeyCode.Home, false);
		Nuevo<RespuestaHomeBackButtoms>();
		Host.Frame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void SonidosAlClicYAlInicio()
	{
		var clic = Nuevo<PlayClickSound>();
		Sonido(clic);
		var inicio = Nuevo<PlayAudioOnStart>();
		Sonido(inicio);
		Host.Frame();
		// PlayAudioOnStart plays on its first frame; PlayClickSound waits for a mouse-down.
		Assert.Equal(1, inicio.audio.plays);
		Assert.Equal(0, clic.audio.plays);
		clic.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(1, clic.audio.plays);
	}

	[Fact]
	public void SonidoOnOffAlternaYGuardaYLaMusicaLoRespeta()
	{
		var on = new Texture { name = "on" };
		var off = new Texture { name = "off" };
		// Each call builds a fresh object and runs one frame, so its start reads whatever
		// SonidoOnOff value is saved at that moment.
		SonidoOnOff Boton()
		{
			var b = Nuevo<SonidoOnOff>();
			b.gameObject.AddComponent<GUITexture>();
			Sonido(b);
			b.vGuiTextureAudioOn = on;
			b.vGuiTextureAudioOff = off;
			Host.Frame();
			return b;
		}
		AudioSource Musica()
		{
			var m = Nuevo<SonidoBackGroundOnOff>();
			Sonido(m);
			Host.Frame();
			return m.audio;
		}
		var boton = Boton();
		Assert.Equal(on, boton.guiTexture.texture);
		// With no saved key, the first button shows On and saves On.
		Assert.Equal("On", PlayerPrefs.GetString("SonidoOnOff"));
		boton.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(off, boton.guiTexture.texture);
		Assert.Equal("Off", PlayerPrefs.GetString("SonidoOnOff"));
		// With Off saved, new music does not play and a new button starts on the off texture.
		// Toggling back to On lets the next music play once.
		Assert.Equal(0, Musica().plays);
		Assert.Equal(off, Boton().guiTexture.texture);
		boton.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(on, boton.guiTexture.texture);
		Assert.Equal(1, Musica().plays);
	}

	[Fact]
	public void ResetKeysBorraSoloSuClave()
	{
		// Only the key named by vKeyName is deleted.
		PlayerPrefs.SetInt("Record", 4);
		PlayerPrefs.SetString("NivelActual", "Level-2");
		var reset = Nuevo<ResetKeys>();
		reset.vKeyName = "Record";
		reset.gameObject.SendMessage("OnMouseDown");
		Assert.False(PlayerPrefs.HasKey("Record"));
		Assert.True(PlayerPrefs.HasKey("NivelActual"));
	}

	[Fact]
	public void RecordsSeCreanSeMuestranYSeReinician()
	{
		// CreaRecords keeps the saved 6. The eggs label reading 0 shows its key now exists,
		// because CargarRecords leaves a label alone when its key is missing, as the next test
		// shows.
		PlayerPrefs.SetInt("recCantidadEstrellas", 6);
		Nuevo<CreaRecords>();
		var etiquetas = Obj("Etiquetas");
		var huevos = etiquetas.AddComponent<MensajeBotonCantHuevos>();
		var monedas = etiquetas.AddComponent<MensajeBotonCantMonedas>();
		etiquetas.AddComponent<CargarRecords>();
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("recCantidadHuevos"));
		Assert.Equal("6", monedas.vMensaje);
		Assert.Equal("0", huevos.vMensaje);
		var reset = Nuevo<CargarEscenaResetRecs>();
		reset.vNombreNivelCargar = "Level-1";
		reset.vEfectoDestruccion = Prefab("Efecto");
		reset.vPlayer = Obj("Jugador");
		reset.vPlayer.transform.position = new Vector3(1, 2, 3);
		// The reset zeroes the records at once and places the effect at the player's position (z
		// 3). The load is still pending after 24 frames and done after 26.
		reset.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetInt("recCantidadEstrellas"));
		Assert.Equal(3, GameObject.Find("Efecto(Clone)").transform.position.z);
		Host.Frame(24);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(2);
		Assert.Equal("Level-1", Application.loadedLevelName);
	}

	[Fact]
	public void CargarRecordsDejaLaEtiquetaSinClave()
	{
		var etiquetas = Obj("Etiquetas");
		var huevos = etiquetas.AddComponent<MensajeBotonCantHuevos>();
		etiquetas.AddComponent<MensajeBotonCantMonedas>().vMensaje = "-";
		etiquetas.AddComponent<CargarRecords>();
		PlayerPrefs.SetInt("recCantidadHuevos", 2);
		Host.Frame();
		Assert.Equal("2", huevos.vMensaje);
		Assert.Equal("-", etiquetas.GetComponent<MensajeBotonCantMonedas>().vMensaje);
	}

	[Fact]
	public void RegistraRecordSiembraConservaYSale()
	{
		var registro = Nuevo<RegistraRecord>();
		Sonido(registro, 0.2f);
		registro.vSceneSalir = "Menu";
		// Conteo.vConteo is a static score. A missing Record is seeded with 0, a score of 5 leaves
		// 7, and 9 replaces it.
		Conteo.vConteo = 0;
		registro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetInt("Record"));
		Assert.True(PlayerPrefs.HasKey("Record"));
		Host.Frame(11);
		Assert.Equal("Menu", Application.loadedLevelName);
		PlayerPrefs.SetInt("Record", 7);
		Conteo.vConteo = 5;
		registro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(7, PlayerPrefs.GetInt("Record"));
		Conteo.vConteo = 9;
		registro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(9, PlayerPrefs.GetInt("Record"));
	}

	[Fact]
	public void PanelesMuestranValoresEnFraccionesDePantalla()
	{
		var panel = Nuevo<PresentaInfo>();
		// Fractions of the 800-wide screen: 0.05 gives x 40 and 0.1 gives width 80. The height is
		// 0 because no height fraction is set.
		panel.vPosXBuenas = 0.05f;
		panel.vAnchoBoton = 0.1f;
		panel.vTamanoLetra = 14;
		Host.Frame();
		// The first frame seeds Record with 0; fBuscarRecord rereads it once it is 9.
		Assert.Equal(0, PlayerPrefs.GetInt("Record"));
		Assert.True(PlayerPrefs.HasKey("Record"));
		PlayerPrefs.SetInt("Record", 9);
		panel.fBuscarRecord();
		panel.fSetvActualizaBuenas(3);
		panel.fSetvActualizaMalas(2);
		panel.fSetvLevel(4);
		panel.DecrementSubLevel();
		Host.Frame();
		foreach (var texto in new[] { "X:2", "Record:9", "Level: 4", "Wave: 0" }) Assert.True(Dibujado(texto), texto);
		var ok = GUI.drawn.Single(d => d.text == "OK:3");
		Assert.Equal(new Rect(40, 0, 80, 0), ok.rect);
		Assert.Equal(14, ok.fontSize);
		Assert.Equal(9, panel.fGetRecord());
		// PresentaInfoCambioNivel takes level, hits and misses from PlayerPrefs rather than from
		// the setters.
		PlayerPrefs.SetInt("NivelComplejidad", 2);
		PlayerPrefs.SetInt("Buenas", 5);
		PlayerPrefs.SetInt("Malas", 1);
		Object.Destroy(panel.gameObject);
		Nuevo<PresentaInfoCambioNivel>();
		Host.Frame(2);
		foreach (var texto in new[] { "Level: 2", "OK:5", "X:1", "Record:9" }) Assert.True(Dibujado(texto), texto);
	}

	[Fact]
	public void TargetDestroyerDestruyeLoQueLoGolpeaYNoBorraElRecord()
	{
		// Start keeps an existing Record, and creates one when the key is missing.
		PlayerPrefs.SetInt("Record", 5);
		var blanco = Nuevo<TargetDestroyer>();
		blanco.vBomba = Prefab("Bomba");
		Host.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("Record"));
		Host.Collide(blanco.gameObject, Cosa("Caja"));
		Host.Collide(blanco.gameObject, Copia(blanco.vBomba));
		Host.Frame();
		Assert.Null(GameObject.Find("Caja"));
		Assert.Null(GameObject.Find("Bomba(Clone)"));
		PlayerPrefs.DeleteAll();
		Nuevo<TargetDestroyer>();
		Host.Frame();
		Assert.True(PlayerPrefs.HasKey("Record"));
	}

	[Fact]
	public void EtiquetasEnFraccionesDePantallaConSuLetra()
	{
		// Level-3 is loaded so the current-level label has a name to draw.
		Application.LoadLevel("Level-3");
		var tipos = new[] { typeof(MensajeBoton), typeof(MensajeBotonCantHuevos), typeof(MensajeBotonCantMisiles), typeof(MensajeBotonCantMonedas),
			typeof(MensajeBotonCantMoscas), typeof(MensajeBotonCantMoscasTotal), typeof(MensajeBotonNivelActual), typeof(MensajeBotonCronometro) };
		for (int i = 0; i < tipos.Length; i++)
		{
			var etiqueta = Obj().AddComponent(tipos[i]);
			// On 800 by 600, x 0.5, y i/10 and size 0.1 by 0.05 give Rect(400, 60*i, 80, 30); for
			// example, i = 2 gives y 120.
			foreach (var (campo, valor) in new[] { ("vPosX", 0.5f), ("vPosY", i / 10f), ("vAnchoBoton", 0.1f), ("vAltoBoton", 0.05f) })
				tipos[i].GetField(campo).SetValue(etiqueta, valor);
			tipos[i].GetField("vTamanoLetra").SetValue(etiqueta, 10 + i);
			// Only the first six get a preset message; the last two fill in their own.
			if (i < 6) tipos[i].GetField("vMensaje").SetValue(etiqueta, tipos[i].Name);
		}
		// 3050 frames come to 61 s, read as 1 minute and about 1 second.
		Host.Frame(3050);
		for (int i = 0; i < tipos.Length; i++)
		{
			// Draws are recorded in the order the labels were added.
			var d = GUI.drawn[i];
			Assert.Equal(new Rect(400, 60 * i, 80, 30), d.rect);
			Assert.Equal(10 + i, d.fontSize);
			if (i < 6) Assert.Equal(tipos[i].Name, d.text);
		}
		Assert.Equal("Level-3", GUI.drawn[6].text);
		var reloj = GUI.drawn[7].text.Split(':');
		Assert.Equal("1", reloj[0]);
		Assert.Equal(1, float.Parse(reloj[1]), 2);
	}

	[Fact]
	public void TexturasYObjetosSeUbicanPorFraccionesDePantalla()
	{
		var boton = Nuevo<GUITexture>("Boton");
		var posicionar = Nuevo<Posicionar1GuiTexture>();
		posicionar.vNombreGuiTexture = "Boton";
		posicionar.vAncho = 0.25f;
		var asignada = Nuevo<GUITexture>();
		Nuevo<Posicionar1GuiTextureNV>().vGuiTexture = asignada;
		var fija = Nuevo<PosicionarGuiTextureNV>();
		fija.gameObject.AddComponent<GUITexture>();
		var sigue = Nuevo<PosicionarGuiTextureNV>();
		sigue.gameObject.AddComponent<GUITexture>();
		sigue.vUpdateOnGui = true;
		var objeto = Nuevo<PosicionarObjEnPantalla>();
		objeto.vUpdate = true;
		Host.Frame();
		// On 800 by 600, 0.25 of the width gives 200. After resizing to 1000 by 500, values scale:
		// x 80 becomes 100, 60 becomes 50, and 200 becomes 250.
		Assert.Equal(new Rect(80, -120, 200, 180), boton.pixelInset);
		Assert.Equal(new Rect(80, 60, 80, 60), asignada.pixelInset);
		Assert.Equal(new Vector3(80, 60, 0), objeto.transform.position);
		Assert.Equal(new Vector3(80, 60, 1), objeto.transform.localScale);
		// After the resize, the texture without vUpdateOnGui keeps its first inset, while the one
		// with it follows the new size, as does the object with vUpdate.
		Screen.SetResolution(1000, 500, true);
		Host.Frame();
		Assert.Equal(new Rect(100, -100, 250, 150), boton.pixelInset);
		Assert.Equal(new Rect(100, 50, 100, 50), asignada.pixelInset);
		Assert.Equal(new Rect(80, 60, 80, 60), fija.guiTexture.pixelInset);
		Assert.Equal(new Rect(100, 50, 100, 50), sigue.guiTexture.pixelInset);
		Assert.Equal(new Vector3(100, 50, 0), objeto.transform.position);
	}
}
