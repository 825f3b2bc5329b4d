// Plays the engine's part for the spider level: builds its scene from the real components, drives
// it through the stand-in's host side and prints what the scripts compute.
using System;
using System.Linq;
using UnityEngine;

// Every object built here carries a Rigidbody and a Collider, so Host.Trigger, which passes
// other.collider, hands the scripts a collider rather than null.
GameObject Objeto(string name, string tag = "Untagged")
{
	var g = new GameObject(name) { tag = tag };
	g.AddComponent<Rigidbody>();
	g.AddComponent<Collider>();
	return g;
}
GameObject Prefab(string name)
{
	var g = Objeto(name);
	// Inactive objects are left out of Host.Live, so a prefab never gets Start or Update and
	// GameObject.Find cannot return it, while the copies Instantiate makes from it start active.
	g.active = false;
	return g;
}

var camara = new GameObject("Main Camera") { tag = "MainCamera" };
var misiles = camara.AddComponent<MensajeBotonCantMisiles>();
var monedas = camara.AddComponent<MensajeBotonCantMonedas>();
var huevos = camara.AddComponent<MensajeBotonCantHuevos>();
var moscas = camara.AddComponent<MensajeBotonCantMoscas>();
new GameObject("GOInsterstitialAd").AddComponent<LlamarRequestInterstitial>();

var root = new GameObject("root") { tag = "Player" };
root.AddComponent<Rigidbody>();
root.AddComponent<Collider>();
root.AddComponent<AudioSource>();
var recursos = root.AddComponent<Recursos>();
recursos.vCantidadEstrellas = 5;
recursos.vCantidadHuevos = 5;
recursos.vObjMissil = Prefab("TelaArana");
recursos.vObjDisparador = new GameObject("Disparador");
var jugador = root.AddComponent<PlayerDestruido>();
jugador.vEnergia = 10;
jugador.vPerdidaEnergia = 3;
jugador.vNivelEnergiaActivaAlarma = 3;
jugador.vBarraEnergia = new GameObject("BarraEnergia").AddComponent<GUITexture>();
// Range(0, 11) gives 11 textures, named energia0 through energia10.
jugador.vBarraEnergiaNiveles = Enumerable.Range(0, 11).Select(i => new Texture { name = "energia" + i }).ToArray();
jugador.vMisDestructores = new[] { Prefab("BalaEnemiga") };
jugador.vObjMuerteInminente = new GameObject("Abismo");
jugador.vPersonaje = new GameObject("Arana");
jugador.vPersonaje.AddComponent<Animator>();
jugador.vAnimationName = "Muerta";
jugador.vValor = true;
jugador.vEfectoDestruccion = Prefab("Choque");
jugador.vEfectoDestruccionEnergiaCero = Prefab("Explosion");
jugador.vSonidoPlayerChoca = new AudioClip { name = "choque" };
jugador.vSonidoEnergiaBaja = new AudioClip { name = "energia baja" };
jugador.vSonidoPlayerDestruido = new AudioClip { name = "muerte" };
jugador.vSceneInsterstitial = "sceneInterstitial";

var boton = new GameObject("BotonTelaArana");
boton.AddComponent<BotonDisparaTelaAraña>();
var clipMosca = new AudioClip { name = "aplasta", length = 0.2f };
// Fifteen flies, each with its own AudioSource, DestruyemeFxTouch and inactive Aplastada prefab,
// all sharing the one 0.2 s clip.
var mosquero = Enumerable.Range(1, 15).Select(i =>
{
	var mosca = new GameObject("Mosca" + i);
	mosca.AddComponent<AudioSource>();
	var toque = mosca.AddComponent<DestruyemeFxTouch>();
	toque.vEfectoDestruccion = Prefab("Aplastada");
	toque.vAudioAplastaMosca = clipMosca;
	return mosca;
}).ToList();
// This first frame calls Start on every behaviour of the active objects and moves Time.time to
// 0.02.
Host.Frame();

// The null-conditional reads print nothing while no bar texture is set or no clip has been played.
void Mostrar(string paso) => Console.WriteLine(
	$"{paso}: webs {misiles.vMensaje}, stars {monedas.vMensaje}, eggs {huevos.vMensaje}, flies {moscas.vMensaje}; " +
	$"energy {jugador.vEnergia}, bar {jugador.vBarraEnergia.texture?.name}, sound {root.audio.played?.name}; level '{Application.loadedLevelName}'");
Mostrar("start");

foreach (var mosca in mosquero) mosca.SendMessage("OnMouseDown");
// Twenty frames of 0.02 s move Time.time on by 0.4 s. A Destroy whose time has come takes effect
// at the end of its frame, and Find no longer sees that object.
Host.Frame(20);
Mostrar($"1. 15 flies tapped, {mosquero.Count(m => GameObject.Find(m.name) != null)} left");

for (int i = 0; i < 4; i++)
{
	boton.SendMessage("OnMouseDown");
	Host.Frame();
	Mostrar("2. web button pressed");
}
// Instantiate names each copy after its source plus "(Clone)", and Find returns the first live
// match.
Console.WriteLine($"webs fly at {GameObject.Find("TelaArana(Clone)").rigidbody.velocity}");

Host.Trigger(root, Objeto("Estrella", "Estrella"));
Host.Trigger(root, Objeto("Huevo", "Huevo"));
Mostrar("3. a star and an egg picked up");

var bala = jugador.vMisDestructores[0];
// Find only sees active objects still in the scene, so the loop ends once root is removed or set
// inactive. Each pass advances 60 frames, which is 1.2 s.
while (GameObject.Find("root") != null)
{
	var copia = (GameObject)UnityEngine.Object.Instantiate(bala, root.transform.position, Quaternion.identity);
	Host.Trigger(root, copia);
	Host.Frame(60);
	Mostrar("4. hit by " + copia.name);
}
// GetInt gives 0 for a key never set or one holding a non-integer value.
Console.WriteLine($"records saved: stars {PlayerPrefs.GetInt("recCantidadEstrellas")}, eggs {PlayerPrefs.GetInt("recCantidadHuevos")}");
