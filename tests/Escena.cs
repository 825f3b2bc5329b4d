using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each test starts on an empty scene and builds the objects its scripts look for.
/// </summary>
public abstract class Escena
{
	protected Escena() { Host.Reset(); }

	protected static GameObject Obj(string name = "go", string tag = "Untagged") => new GameObject(name) { tag = tag };

	protected static T Nuevo<T>(string name = "go", string tag = "Untagged") where T : Component => Obj(name, tag).AddComponent<T>();

	protected static AudioSource Sonido(Component c, float length = 0.1f)
	{
		var a = c.gameObject.AddComponent<AudioSource>();
		a.clip = new AudioClip { name = "clip", length = length };
		return a;
	}

	protected static GameObject Cosa(string name, string tag = "Untagged")
	{
		var g = Obj(name, tag);
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>An inactive object with a body and a collider, kept to be copied.</summary>
	protected static GameObject Prefab(string name, string tag = "Untagged")
	{
		var g = Cosa(name, tag);
		g.AddComponent<Rigidbody>();
		g.active = false;
		return g;
	}

	protected static GameObject Copia(GameObject prefab) => (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);

	/// <summary>The spider level as its scene joins it: the HUD camera, the ad, and "root".</summary>
	protected static PlayerDestruido Nivel()
	{
		var cam = Obj("Camera", "MainCamera");
		cam.AddComponent<MensajeBotonCantMisiles>();
		cam.AddComponent<MensajeBotonCantMonedas>();
		cam.AddComponent<MensajeBotonCantHuevos>();
		cam.AddComponent<MensajeBotonCantMoscas>();
		Nuevo<LlamarRequestInterstitial>("GOInsterstitialAd");
		var root = Obj("root", "Player");
		root.AddComponent<Rigidbody>();
		root.AddComponent<Collider>();
		root.AddComponent<AudioSource>();
		var r = root.AddComponent<Recursos>();
		r.vCantidadEstrellas = 5;
		r.vCantidadHuevos = 5;
		r.vObjMissil = Prefab("TelaArana");
		r.vObjDisparador = Obj("Disparador");
		var p = root.AddComponent<PlayerDestruido>();
		p.vEnergia = 10;
		p.vPerdidaEnergia = 3;
		p.vBarraEnergia = Nuevo<GUITexture>("Barra");
		p.vBarraEnergiaNiveles = Enumerable.Range(0, 11).Select(i => new Texture { name = "barra" + i }).ToArray();
		p.vMisDestructores = new[] { Prefab("BalaEnemiga") };
		p.vObjMuerteInminente = Obj("Abismo");
		p.vPersonaje = Nuevo<Animator>("Personaje").gameObject;
		p.vAnimationName = "Muere";
		p.vValor = true;
		p.vEfectoDestruccion = Prefab("Choque");
		p.vEfectoDestruccionEnergiaCero = Prefab("Explosion");
		p.vSonidoPlayerChoca = new AudioClip { name = "choca" };
		p.vSonidoEnergiaBaja = new AudioClip { name = "baja" };
		p.vSonidoPlayerDestruido = new AudioClip { name = "muere" };
		p.vSceneInsterstitial = "sceneInterstitial";
		Host.Frame();
		return p;
	}

	/// <summary>The four HUD labels on the camera: webs, stars, eggs, flies.</summary>
	protected static string Hud()
	{
		var c = GameObject.FindWithTag("MainCamera");
		return string.Join(" ", c.GetComponent<MensajeBotonCantMisiles>().vMensaje, c.GetComponent<MensajeBotonCantMonedas>().vMensaje,
			c.GetComponent<MensajeBotonCantHuevos>().vMensaje, c.GetComponent<MensajeBotonCantMoscas>().vMensaje);
	}
}
