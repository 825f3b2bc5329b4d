/*
 * Exercises the shooting, enemy, wall-breaking, self-destruct and spawner scripts by building each
 * scene by hand on the Escena base. Each test drives frames, clicks, held keys, collisions and
 * triggers through Host, then checks the copies that appear: their names, tags and velocities, the
 * collisions they ignore, the plays counted on each AudioSource, and which objects are gone. The
 * helpers at the top count live objects by tag, compare vectors within a tolerance, and place a
 * colliding object, with or without a script, at a world point. Every test depends on the base
 * constructor calling Host.Reset and on the assembly-wide switch that runs tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DisparosTests : Escena
{
	/// <summary>
	/// Prefabs share their copies' tags but are inactive, and the zero counts taken before anything
	/// fires show they are not found, so the count covers live copies only.
	/// </summary>
	static int Cuantos(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	/// <summary>
	/// The 1e-3 tolerance absorbs float error from rotations. On failure the message shows both
	/// vectors.
	/// </summary>
	static void Cerca(Vector3 esperado, Vector3 real) => Assert.True(Vector3.Distance(esperado, real) < 1e-3f, $"{esperado} != {real}");

	/// <summary>
	/// This makes a colliding object through Cosa, so checks on ignored collisions have a collider
	/// to test against the shooter's.
	/// </summary>
	static GameObject En(string name, float x, float y, float z)
	{
		var g = Cosa(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static T Puesto<T>(string name, float x, float y, float z) where T : Component => En(name, x, y, z).AddComponent<T>();

	[Fact]
	public void DisparoLanzaLaBalaDelColorElegido()
	{
		var disparo = Nuevo<Disparo>("Torreta");
		disparo.gameObject.AddComponent<Collider>();
		Sonido(disparo);
		// A yaw of 90 points the turret along +X, which is why the shot's velocity is expected to
		// be (20, 0, 0).
		disparo.transform.rotation = Quaternion.Euler(0, 90, 0);
		// Five distinct textures and five bullet prefabs, all tagged Bala, so the fired copy's
		// name shows which colour slot was used.
		var colores = Enumerable.Range(1, 5).Select(i => new Texture { name = "color" + i }).ToArray();
		var balas = Enumerable.Range(1, 5).Select(i => Prefab("Bala" + i, "Bala").rigidbody).ToArray();
		(disparo.vBttTextureBala1, disparo.vBttTextureBala2, disparo.vBttTextureBala3, disparo.vBttTextureBala4, disparo.vBttTextureBala5) = (colores[0], colores[1], colores[2], colores[3], colores[4]);
		(disparo.proyectilBala1, disparo.proyectilBala2, disparo.proyectilBala3, disparo.proyectilBala4, disparo.proyectilBala5) = (balas[0], balas[1], balas[2], balas[3], balas[4]);
		// The selector is given only the third texture. After the click, both scripts report
		// BalaAtaque 3, and that texture is drawn twice at x 675.
		var selector = Nuevo<DisparoSinDisparar>();
		selector.vBttTextureBala3 = colores[2];
		// The first click only picks the colour. It must fire nothing, as the zero Bala count
		// shows.
		Host.ClickGui(501, 550);
		Host.Frame();
		Assert.Equal(3, disparo.BalaAtaque);
		Assert.Equal(3, selector.BalaAtaque);
		Assert.Equal(2, GUI.drawn.Count(d => d.rect.x == 675 && d.image == colores[2]));
		Assert.Equal(0, Cuantos("Bala"));
		// The second click, at another point, fires a single Bala3 copy with one sound play.
		Host.ClickGui(660, 410);
		Host.Frame();
		var bala = GameObject.FindWithTag("Bala");
		Assert.Equal("Bala3(Clone)", bala.name);
		Cerca(new Vector3(20, 0, 0), bala.rigidbody.velocity);
		// The bullet ignores the turret's own collider, which is why the turret was given a
		// Collider above.
		Assert.True(Physics.GetIgnoreCollision(bala.collider, disparo.collider));
		Assert.Equal(1, disparo.audio.plays);
		Assert.Equal(1, Cuantos("Bala"));
	}

	[Fact]
	public void MantenerElBotonDisparaPuntosProyectilesYBombas()
	{
		// The wall's centre is at z 10 and its scale is 2, so the point is expected at z 9, the
		// centre less half the scale.
		Nuevo<Camera>("Camara", "MainCamera");
		var pared = Cosa("Pared");
		pared.transform.position = new Vector3(0, 0, 10);
		pared.transform.localScale = new Vector3(2, 2, 2);
		var pistola = Puesto<Disparar>("Pistola", 5, 0, 0);
		pistola.punto_prefab = Prefab("Punto");
		pistola.SplashObject = Prefab("Salpicadura");
		// With UseRotation on, the splash is expected to have its up axis along -Z, facing back
		// toward the gun.
		pistola.UseRotation = true;
		var canon = Puesto<Disparar2>("Canon", 5, 5, 0);
		canon.projectile = Prefab("Proyectil").rigidbody;
		var lanzador = Puesto<Disparar3>("Lanzador", -5, 0, 0);
		lanzador.crearDisparo = Prefab("Disparo", "Disparo").transform;
		lanzador.crearBomba = Prefab("Bomba", "Bomba").transform;
		// One frame with Mouse0 held makes all three shooters fire: a point at 15 along +Z, a
		// projectile and a shot both at 20. No bomb is made yet.
		Host.HoldKey(KeyCode.Mouse0);
		Host.Frame();
		var punto = GameObject.Find("Punto(Clone)");
		Cerca(new Vector3(0, 0, 9), punto.transform.position);
		Cerca(new Vector3(0, 0, 15), punto.rigidbody.velocity);
		Cerca(new Vector3(0, 0, -1), GameObject.Find("Salpicadura(Clone)").transform.rotation * Vector3.up);
		var proyectil = GameObject.Find("Proyectil(Clone)");
		Cerca(new Vector3(0, 0, 20), proyectil.rigidbody.velocity);
		Assert.True(Physics.GetIgnoreCollision(proyectil.collider, canon.collider));
		Cerca(new Vector3(0, 0, 20), GameObject.FindWithTag("Disparo").rigidbody.velocity);
		Assert.Equal(0, Cuantos("Bomba"));
		// Releasing Mouse0 and holding Mouse1 for two frames adds two bombs and no further shots.
		Host.HoldKey(KeyCode.Mouse0, false);
		Host.HoldKey(KeyCode.Mouse1);
		Host.Frame(2);
		Assert.Equal(1, Cuantos("Disparo"));
		Assert.Equal(2, Cuantos("Bomba"));
	}

	[Fact]
	public void EnemigosVenAlJugadorSeAcercanYDisparan()
	{
		// The target is 20 units ahead on +Z, while the enemy starts facing +X.
		var cocoon = Cosa("Cocoon");
		cocoon.transform.position = new Vector3(0, 0, 20);
		var enemigo = Puesto<Enemigo>("Enemigo", 0, 0, 0);
		enemigo.transform.rotation = Quaternion.Euler(0, 90, 0);
		enemigo.Jugador = cocoon.transform;
		enemigo.proyectilBalaEnemigo = Prefab("BalaEnemiga").rigidbody;
		enemigo.gameObject.AddComponent<EnemigoPersigue>().Jugador = cocoon.transform;
		var perseguidor = Puesto<EnemigoPersigueDispara>("Perseguidor", 0, 30, 20);
		perseguidor.Player = cocoon.transform;
		perseguidor.projectile = Prefab("Dardo").rigidbody;
		// After one frame the enemy has turned partly toward the target (forward z above 0.05) and
		// moved 0.08 units.
		Host.Frame();
		Assert.True(enemigo.transform.forward.z > 0.05f);
		Assert.Equal(0.08f, enemigo.transform.position.magnitude, 4);
		var antes = enemigo.transform.position;
		// With the target moved out to z 30, the enemy stays where it was for that frame.
		cocoon.transform.position = new Vector3(0, 0, 30);
		Host.Frame();
		Assert.Equal(antes, enemigo.transform.position);
		// The click at (660, 310) makes the enemy fire a BalaEnemiga copy with velocity (2, 2, 6).
		Host.ClickGui(660, 310);
		Host.Frame();
		Cerca(new Vector3(2, 2, 6), GameObject.Find("BalaEnemiga(Clone)").rigidbody.velocity);
		// At height 30 a trigger stay fires nothing. Lowered to y 10, the pursuer fires a dart
		// moving downward and itself moves down.
		Host.Trigger(perseguidor.gameObject, cocoon, "OnTriggerStay");
		Assert.Null(GameObject.Find("Dardo(Clone)"));
		perseguidor.transform.position = new Vector3(0, 10, 30);
		Host.Trigger(perseguidor.gameObject, cocoon, "OnTriggerStay");
		var dardo = GameObject.Find("Dardo(Clone)");
		Assert.True(dardo.rigidbody.velocity.y < 0);
		Assert.True(perseguidor.transform.position.y < 10);
		Assert.True(Physics.GetIgnoreCollision(dardo.collider, perseguidor.collider));
		// A second trigger straight away adds no dart, but after 26 frames another is allowed.
		// Darts keep the prefab's Untagged tag, so they are counted by name.
		Host.Trigger(perseguidor.gameObject, cocoon, "OnTriggerStay");
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Dardo(Clone)");
		Host.Frame(26);
		Host.Trigger(perseguidor.gameObject, cocoon, "OnTriggerStay");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "Dardo(Clone)"));
	}

	[Fact]
	public void TorretasDisparanAlDetectarAlgoYEsperanEntreDisparos()
	{
		// Each turret has its target one unit away: behind, ahead on +Z, and above. The two flags
		// are set to false for the second and third turrets.
		var atras = Puesto<RayoDetectaColision>("Torreta1", 0, 0, 0);
		var adelante = Puesto<RayoDetectaColision2>("Torreta2", 10, 0, 0);
		adelante.vRayoAtras = false;
		var arriba = Puesto<RayoDetectaColision3>("Torreta3", 20, 0, 0);
		arriba.vRayoAbajo = false;
		atras.proyectilBala1 = Prefab("Bala1", "Bala1").rigidbody;
		adelante.proyectilBala1 = Prefab("Bala2", "Bala2").rigidbody;
		arriba.proyectilBala1 = Prefab("Bala3", "Bala3").rigidbody;
		foreach (var t in new Component[] { atras, adelante, arriba }) Sonido(t);
		var blanco = Cosa("Blanco1");
		blanco.transform.position = new Vector3(0, 0, -1);
		Cosa("Blanco2").transform.position = new Vector3(10, 0, 1);
		Cosa("Blanco3").transform.position = new Vector3(20, 1, 0);
		// No turret fires in the first 24 frames. The 25th brings one bullet from each.
		Host.Frame(24);
		Assert.Equal(0, Cuantos("Bala1") + Cuantos("Bala2") + Cuantos("Bala3"));
		Host.Frame();
		var balas = new[] { "Bala1", "Bala2", "Bala3" }.Select(GameObject.FindWithTag).ToArray();
		// The velocities asserted are fixed per script, not aimed at the target: the turret whose
		// target sits above still shoots (0, 5, 20).
		Cerca(new Vector3(0, -5, -20), balas[0].rigidbody.velocity);
		Cerca(new Vector3(0, 5, 20), balas[1].rigidbody.velocity);
		Cerca(new Vector3(0, 5, 20), balas[2].rigidbody.velocity);
		Assert.True(Physics.GetIgnoreCollision(balas[0].collider, atras.collider));
		Assert.True(Physics.GetIgnoreCollision(balas[1].collider, adelante.collider));
		Assert.True(Physics.GetIgnoreCollision(balas[2].collider, arriba.collider));
		Assert.Equal(1, adelante.audio.plays);
		// The backward turret's second shot comes 25 frames after its first, not 24.
		Host.Frame(24);
		Assert.Equal(1, Cuantos("Bala1"));
		Host.Frame();
		Assert.Equal(2, Cuantos("Bala1"));
		// At z -3 the target is no longer detected, so 50 more frames add no bullet.
		blanco.transform.position = new Vector3(0, 0, -3);
		Host.Frame(50);
		Assert.Equal(2, Cuantos("Bala1"));
	}

	[Fact]
	public void RayosQueRompenObstaculosYNavesQueDisparanMisiles()
	{
		// The ray points along +X from the origin. The wall at x 3 stands between it and the rock
		// at x 5, while the box at (3, 5, 0) lies off the ray.
		Puesto<RayoDetectaColisionCR>("Rayo", 0, 0, 0).vDireccion = new Vector3(1, 0, 0);
		var muro = En("Muro", 3, 0, 0);
		En("Caja", 3, 5, 0).tag = "Obstaculo";
		En("Roca", 5, 0, 0).tag = "Obstaculo";
		var nave = Puesto<RayoDetectaColisionCR_NaveEnemiga>("Nave", 0, 10, 0);
		nave.vDireccion = new Vector3(-1, 0, 0);
		// The ship's target list holds a Player-tagged prefab, and a Player-tagged object sits 5
		// units along the ship's -X direction.
		nave.vGO_AtacarA = new[] { Prefab("Presa", "Player") };
		nave.vObjMissil = Prefab("Misil", "Misil");
		En("Jugador", -5, 10, 0).tag = "Player";
		// Within 24 frames neither script acts: the rock survives and no missile exists.
		Host.Frame(24);
		Assert.NotNull(GameObject.Find("Roca"));
		Assert.Equal(0, Cuantos("Misil"));
		// With the wall gone, the rock on the ray is destroyed, while the box, tagged the same but
		// off the ray, stays.
		Object.Destroy(muro);
		Host.Frame(2);
		Assert.Null(GameObject.Find("Roca"));
		Assert.NotNull(GameObject.Find("Caja"));
		var misil = GameObject.FindWithTag("Misil");
		// The missile moves at 15 along the ship's direction and ignores the ship's collider.
		Assert.Equal(new Vector3(-15, 0, 0), misil.rigidbody.velocity);
		Assert.True(Physics.GetIgnoreCollision(misil.collider, nave.collider));
		// After those two frames, a second missile appears on the 24th frame.
		Host.Frame(23);
		Assert.Equal(1, Cuantos("Misil"));
		Host.Frame();
		Assert.Equal(2, Cuantos("Misil"));
	}

	[Fact]
	public void ProbandoAlternaElGeneradorYQuitaUnaNave()
	{
		// Two Nave copies exist before the first mouse-down. After it the generator is inactive,
		// and one frame later one Nave remains. A second mouse-down turns the generator back on.
		var prueba = Nuevo<probando>();
		prueba.vGeneradorNaveEnemiga = Obj("Generador");
		prueba.vGeneradorNaveEnemigaReal = Prefab("Nave", "Nave");
		Copia(prueba.vGeneradorNaveEnemigaReal);
		Copia(prueba.vGeneradorNaveEnemigaReal);
		prueba.gameObject.SendMessage("OnMouseDown");
		Assert.False(prueba.vGeneradorNaveEnemiga.active);
		Host.Frame();
		Assert.Equal(1, Cuantos("Nave"));
		prueba.gameObject.SendMessage("OnMouseDown");
		Assert.True(prueba.vGeneradorNaveEnemiga.active);
	}

	[Fact]
	public void DestructoresYObjetosQueRompeSoloSuColor()
	{
		// Destructor removes whatever it collides with within one frame.
		var destructor = Nuevo<Destructor>();
		Host.Collide(destructor.gameObject, Cosa("Caja"));
		Host.Frame();
		Assert.Null(GameObject.Find("Caja"));
		// Each coloured script ignores another colour's clone and the uncloned bullet of its own
		// colour. The red one is tested with a green clone, the others with a red one. Only its
		// own colour's clone starts a delay: the target is still there 19 frames later and gone by
		// 21.
		foreach (var (tipo, color) in new[] { (typeof(DestruyeObjChocadoxBalaBlanca), "Blanca"), (typeof(DestruyeObjChocadoxBalaRoja), "Roja"), (typeof(DestruyeObjChocadoxBalaVerde), "Verde") })
		{
			var blanco = Obj("Blanco");
			blanco.AddComponent(tipo);
			Host.Collide(blanco, Cosa(color == "Roja" ? "BalaVerde(Clone)" : "BalaRoja(Clone)"));
			Host.Collide(blanco, Cosa("Bala" + color));
			Host.Frame(25);
			Assert.NotNull(GameObject.Find("Blanco"));
			Host.Collide(blanco, Cosa("Bala" + color + "(Clone)"));
			Host.Frame(19);
			Assert.NotNull(GameObject.Find("Blanco"));
			Host.Frame(2);
			Assert.Null(GameObject.Find("Blanco"));
		}
	}

	[Fact]
	public void ObjetosQueDestruyeLaEtiquetaDeSusDestructores()
	{
		// All four targets share one destroyer prefab tagged Bala. The object that triggers them
		// is named Bala, not Destructor, so the match is by tag. The Roca trigger spawns no
		// effect.
		var destructor = Prefab("Destructor", "Bala");
		var efecto = Prefab("Efecto", "Efecto");
		var fx = Nuevo<DestruyemeFx>("Blanco");
		Sonido(fx);
		(fx.vEfectoDestruccion, fx.vMiDestructor) = (efecto, destructor);
		var uno = Nuevo<QuienMeDestruye>("Blanco");
		var varios = Nuevo<QuienesMeDestruyen>("Blanco");
		var choque = Nuevo<QuienMeDestruyeSonidoChoque>("Blanco");
		Sonido(choque);
		choque.vAudioChoque = new AudioClip { name = "choque" };
		uno.vMisDestructores = varios.vMisDestructores = new[] { destructor };
		(uno.vEfectoDestruccion, varios.vEfectoDestruccion, choque.vEfectoDestruccion, choque.vMisDestructores) = (efecto, efecto, efecto, new[] { destructor });
		var blancos = new Component[] { fx, uno, varios, choque };
		foreach (var b in blancos) Host.Trigger(b.gameObject, Cosa("Roca"));
		Host.Frame();
		Assert.Equal(0, Cuantos("Efecto"));
		foreach (var b in blancos) Host.Trigger(b.gameObject, Cosa("Bala", "Bala"));
		Assert.Equal(4, Cuantos("Efecto"));
		// The crash script plays its own clip, and DestruyemeFx plays its source once.
		Assert.Equal("choque", choque.audio.played.name);
		Assert.Equal(1, fx.audio.plays);
		// One frame later, two of the four Blanco objects remain; 15 more frames remove them.
		Host.Frame();
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "Blanco"));
		Host.Frame(15);
		Assert.Null(GameObject.Find("Blanco"));
	}

	[Fact]
	public void LaParedSeRompeAlEnesimoImpactoDeSuBala()
	{
		// Only objects named Bala(Clone) count as hits. The Roca collision does not count, so the
		// wall falls on the second bullet.
		var pared = Nuevo<RompePared>("Pared");
		pared.vNombreBala = "Bala(Clone)";
		pared.vCantidadDisparosSoporta = 2;
		var polvo = Polvo();
		// Two one-hit walls at different points, passed to RompeDosParedes.
		var paredesFx = new[] { Puesto<RompePared_Fx>("ParedFx", 0, 0, 0), Puesto<RompePared_Fx>("ParedFx", 50, 1, 0) };
		foreach (var p in paredesFx) (p.vNombreBala, p.vEfectoDestruccion) = ("Bala(Clone)", polvo);
		Host.Collide(pared.gameObject, Cosa("Roca"));
		Host.Collide(pared.gameObject, Cosa("Bala(Clone)"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("Pared"));
		Host.Collide(pared.gameObject, Cosa("Bala(Clone)"));
		Host.Frame();
		Assert.Null(GameObject.Find("Pared"));
		RompeDosParedes(paredesFx[0], paredesFx[1], polvo);
	}

	/// <summary>
	/// The prefab gets its own AudioSource so each copy's single play can be told apart from the
	/// prefab's, which must stay at zero.
	/// </summary>
	static GameObject Polvo()
	{
		var polvo = Prefab("Polvo");
		Sonido(polvo.transform);
		return polvo;
	}

	/// <summary>Breaks two one-hit walls 0.2 s apart: each leaves its own effect where it stood, with its
	/// sound playing, and each effect goes 0.5 s after its break.</summary>
	static void RompeDosParedes(Component a, Component b, GameObject polvo)
	{
		Host.Collide(a.gameObject, Cosa("Bala(Clone)"));
		Host.Frame(10);
		Host.Collide(b.gameObject, Cosa("Bala(Clone)"));
		Host.Frame();
		Assert.Null(GameObject.Find(a.name));
		Assert.Null(GameObject.Find(b.name));
		var efectos = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "Polvo(Clone)").ToArray();
		// The effects come back in creation order, each at the position of its wall.
		Assert.Equal(new[] { a.transform.position, b.transform.position }, efectos.Select(e => e.transform.position));
		Assert.All(efectos, e => Assert.Equal(1, e.audio.plays));
		Assert.Equal(0, polvo.audio.plays);
		// After these 15 frames the first effect is 26 frames old, past the 25-frame life, and
		// gone. The second is 16 frames old and stays until 10 more frames pass.
		Host.Frame(15);
		Assert.Equal(new[] { efectos[1] }, GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "Polvo(Clone)"));
		Host.Frame(10);
		Assert.Null(GameObject.Find("Polvo(Clone)"));
	}

	[Fact]
	public void LaParedConGuardiasSoloCuentaImpactosSinGuardias()
	{
		// One Guardia object fills all four guard slots. While it exists, a bullet hit leaves both
		// walls standing.
		var guardia = Cosa("Guardia", "Guardia");
		var pared = Nuevo<ParedConGuardias>("Pared");
		var polvo = Polvo();
		var paredesFx = new[] { Puesto<ParedConGuardias_Fx>("ParedFx", 0, 0, 0), Puesto<ParedConGuardias_Fx>("ParedFx", 50, 1, 0) };
		(pared.vGuardia1, pared.vGuardia2, pared.vGuardia3, pared.vGuardia4, pared.vNombreBala) = (guardia, guardia, guardia, guardia, "Bala(Clone)");
		foreach (var p in paredesFx)
			(p.vGuardia1, p.vGuardia2, p.vGuardia3, p.vGuardia4, p.vNombreBala, p.vEfectoDestruccion) = (guardia, guardia, guardia, guardia, "Bala(Clone)", polvo);
		Host.Frame();
		Host.Collide(pared.gameObject, Cosa("Bala(Clone)"));
		Host.Collide(paredesFx[0].gameObject, Cosa("Bala(Clone)"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("Pared"));
		Assert.NotNull(GameObject.Find("ParedFx"));
		// Once the guard is destroyed and a frame has passed, a single hit breaks the guarded
		// wall.
		Object.Destroy(guardia);
		Host.Frame();
		Host.Collide(pared.gameObject, Cosa("Bala(Clone)"));
		Host.Frame();
		Assert.Null(GameObject.Find("Pared"));
		RompeDosParedes(paredesFx[0], paredesFx[1], polvo);
	}

	[Fact]
	public void AutoDestruccionAlTiempoDado()
	{
		// With a 0.5 s lifetime the object is still there after 25 frames and gone two frames
		// later.
		Nuevo<AutoDestruccion>("Chispa").vTiempoAutoDestruccion = 0.5f;
		Host.Frame(25);
		Assert.NotNull(GameObject.Find("Chispa"));
		Host.Frame(2);
		Assert.Null(GameObject.Find("Chispa"));
	}

	[Fact]
	public void GeneradoresCreanCopiasTrasEsperasAlAzar()
	{
		// With its first spawn set to 1, no Nave1 exists after 50 frames, and one exists at (1, 2,
		// 3) after 52.
		var uno = Puesto<Crea1NuevoObj>("Uno", 1, 2, 3);
		uno.vGameObjectNuevaEscena = Prefab("Nave1", "Nave1");
		uno.vTiempoCreaPrimero = 1;
		var varios = Nuevo<CreaNuevoObj>();
		varios.vGameObjects = new[] { Prefab("A", "Nave2"), Prefab("B", "Nave2") };
		var activo = Nuevo<CreaNuevoObjCheckActive>();
		activo.vGameObjects = new[] { Prefab("C", "Nave3") };
		var nido = Puesto<CreaNuevoObj_Child>("Nido", 0, 0, 0);
		nido.vGameObjects = new[] { Prefab("Cria", "Cria") };
		// The spawner that checks its own active state makes one Nave3 on the first frame. Once
		// its object is inactive, it makes no more.
		Host.Frame();
		Assert.Equal(1, Cuantos("Nave3"));
		activo.gameObject.active = false;
		Host.Frame(49);
		Assert.Equal(0, Cuantos("Nave1"));
		Host.Frame(2);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.FindWithTag("Nave1").transform.position);
		Host.Frame(200);
		// Later waits are random, so only ranges are asserted. Every Cria is parented to the nest
		// and ignores the nest's collider.
		Assert.InRange(Cuantos("Nave1"), 3, 5);
		Assert.InRange(Cuantos("Nave2"), 1, 6);
		Assert.All(GameObject.FindGameObjectsWithTag("Nave2"), g => Assert.Contains(g.name, new[] { "A(Clone)", "B(Clone)" }));
		Assert.InRange(Cuantos("Cria"), 2, 6);
		Assert.All(GameObject.FindGameObjectsWithTag("Cria"), g => Assert.True(g.transform.parent == nido.transform && Physics.GetIgnoreCollision(g.collider, nido.collider)));
		Assert.Equal(1, Cuantos("Nave3"));
	}
}
