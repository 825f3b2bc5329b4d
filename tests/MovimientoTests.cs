/*
 * Exercises movement and display components by building them with the Escena helpers, advancing
 * frames through Host and checking the resulting transforms, textures, animator values and spawned
 * objects. Each test creates its components and sets their public fields before the first
 * Host.Frame. It then checks state after a chosen number of frames or after simulated input:
 * SendMessage("OnMouseDown"), held keys, axis values and GUI clicks. Vector results go through
 * Cerca, because rotations give values such as 0.9659 rather than exact ones.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MovimientoTests : Escena
{
	/// <summary>
	/// Compares by distance under 0.001 instead of equality, so values that come out of quaternion
	/// math still pass; the failure message prints both vectors.
	/// </summary>
	static void Cerca(Vector3 esperado, Vector3 real) => Assert.True(Vector3.Distance(esperado, real) < 1e-3f, $"{esperado} != {real}");

	[Fact]
	public void CamaraYObjetosQueSiguenASuObjetivo()
	{
		var objetivo = Obj("Objetivo");
		objetivo.transform.position = new Vector3(10, 0, 5);
		// A 90-degree yaw turns the target's forward from +Z to +X, so the camera is expected 4
		// units ahead along X (x 14) and on z 0 instead of the target's 5.
		objetivo.transform.rotation = Quaternion.Euler(0, 90, 0);
		var camara = Nuevo<CameraFollowObj>();
		camara.vTransformObj = objetivo.transform;
		camara.vGoForward = true;
		var sigue = Nuevo<FollowTransform>();
		sigue.targetTransform = objetivo.transform;
		sigue.faceForward = true;
		var mira = Nuevo<Follow>();
		mira.target = objetivo.transform;
		Host.Frame();
		Assert.Equal(14, camara.transform.position.x);
		Assert.Equal(0, camara.transform.position.z);
		Assert.Equal(objetivo.transform.position, sigue.transform.position);
		Cerca(new Vector3(1, 0, 0), sigue.transform.forward);
		// The Follow object stays at the origin, so looking at (10, 0, 5) makes its forward that
		// position normalized.
		Cerca(new Vector3(10, 0, 5).normalized, mira.transform.forward);
		for (int i = 0; i < 10; i++) camara.CameraForward();
		Assert.Equal(-4, camara.vDistanciaAdelante);
		for (int i = 0; i < 20; i++) camara.CameraBack();
		Assert.Equal(7, camara.vDistanciaAdelante);
		camara.vGoForward = false;
		Host.Frame();
		// With vGoForward off, the camera is expected back at the target's x of 10, with no
		// forward offset.
		Assert.Equal(10, camara.transform.position.x);
	}

	[Fact]
	public void GirosAletasYFondoSiguenElTiempo()
	{
		var automatico = Nuevo<RotarAutomaticamente>();
		var za = Nuevo<RotarObjetoZA>();
		var x = Nuevo<RotateXOverTime>();
		var z = Nuevo<RotateZOverTimeReversed>();
		var alas = Nuevo<FlyWings>();
		alas.wings = Obj("Alas").transform;
		var fondo = Nuevo<MoverFondo>();
		fondo.gameObject.AddComponent<Renderer>();
		Host.Frame(75);
		// The expected forward is (sin 75°, 0, cos 75°), a 75-degree yaw. The next three asserts
		// check a -90 yaw for za, a 90-degree pitch that points x straight down, and a -90 roll
		// about Z that carries up onto +X.
		Cerca(new Vector3(0.9659f, 0, 0.2588f), automatico.transform.forward);
		Cerca(new Vector3(-1, 0, 0), za.transform.forward);
		Cerca(new Vector3(0, -1, 0), x.transform.forward);
		Cerca(new Vector3(1, 0, 0), z.transform.rotation * Vector3.up);
		// PingPong(18, 1) is 0 because 18 is an even multiple of the length 1, so the expected
		// wing z scale is 0 * 1.5 - 0.5 = -0.5.
		Assert.Equal(Mathf.PingPong(1.5f * 12, 1) * 1.5f - 0.5f, alas.wings.localScale.z, 4);
		Assert.Equal(0.015f, fondo.renderer.material.mainTextureOffset.x, 5);
	}

	[Fact]
	public void ImagenesQueSeAlternanResaltanYSeEligenAlAzar()
	{
		var parpadeo = Nuevo<SpriteFlicker>();
		var sprite = parpadeo.gameObject.AddComponent<SpriteRenderer>();
		parpadeo.vSpriteAux = new Sprite { name = "aux" };
		parpadeo.vSpriteCambio = new Sprite { name = "cambio" };
		var resalta = Nuevo<TextureHighlight>();
		resalta.gameObject.AddComponent<GUITexture>();
		resalta.vTextureAux = new Texture { name = "normal" };
		resalta.vTextureSeleccionado = new Texture { name = "elegida" };
		var sugerencias = Nuevo<SeleccionAleatoriaMuestraSugerencias>();
		sugerencias.gameObject.AddComponent<GUITexture>();
		sugerencias.vImagenes = Enumerable.Range(0, 3).Select(i => new Texture { name = "sugerencia" + i }).ToArray();
		// One frame leaves the flicker on its aux sprite. OnMouseDown swaps the highlight texture
		// at once, without a frame.
		Host.Frame();
		Assert.Equal("aux", sprite.sprite.name);
		resalta.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("elegida", resalta.guiTexture.texture.name);
		// After 26 more frames the sprite is expected on the swap image and the highlight back to
		// normal; a later 26 frames flips the sprite back to aux.
		Host.Frame(26);
		Assert.Equal("cambio", sprite.sprite.name);
		Assert.Equal("normal", resalta.guiTexture.texture.name);
		Assert.Contains(sugerencias.guiTexture.texture, sugerencias.vImagenes);
		// Clearing the texture before the click makes the next assert prove that the click picks
		// an image from vImagenes again.
		sugerencias.guiTexture.texture = null;
		sugerencias.gameObject.SendMessage("OnMouseDown");
		Host.Frame(26);
		Assert.Equal("aux", sprite.sprite.name);
		Assert.Contains(sugerencias.guiTexture.texture, sugerencias.vImagenes);
	}

	[Fact]
	public void AnimacionesPorToqueYPorEjeVertical()
	{
		var animador = Nuevo<Animator>("Personaje");
		var boton = Nuevo<AnimacionHacer_Bool>();
		boton.vPersonaje = animador.gameObject;
		boton.vAnimationName = "Corre";
		boton.vValor = true;
		var estado = Nuevo<ModificarAnimacion>();
		estado.vPersonaje = animador.gameObject;
		estado.vValor = 3;
		var salto = Nuevo<PlayAnimation>();
		salto.gameObject.AddComponent<Animation>();
		// A vertical axis of 0.2 must not start "Salto" while 0.5 must, so the threshold lies
		// between them.
		Host.SetAxis("Vertical", 0.2f);
		Host.Frame();
		Assert.False(salto.animation.IsPlaying("Salto"));
		// The bool parameter follows the press: OnMouseDown sets it to vValor and OnMouseUp leaves
		// it false.
		boton.gameObject.SendMessage("OnMouseDown");
		Assert.True(animador.GetBool("Corre"));
		boton.gameObject.SendMessage("OnMouseUp");
		Assert.False(animador.GetBool("Corre"));
		estado.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(3, animador.GetInteger("Estado"));
		Host.SetAxis("Vertical", 0.5f);
		Host.Frame();
		Assert.True(salto.animation.IsPlaying("Salto"));
	}

	[Fact]
	public void ElBotonDeTamanoAlternaLaEscalaDelJugador()
	{
		var jugador = Obj("Jugador");
		Nuevo<ModificaTamanoPlayer>().vPlayer = jugador.transform;
		// Each click on the same GUI point toggles the player's scale between half size and one.
		Host.ClickGui(760, 110);
		Host.Frame();
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), jugador.transform.localScale);
		Host.ClickGui(760, 110);
		Host.Frame();
		Assert.Equal(Vector3.one, jugador.transform.localScale);
	}

	[Fact]
	public void ElPlanoPasaASerElPlanoCercanoDeLaCamara()
	{
		var camara = Nuevo<Camera>("Camara");
		camara.transform.position = new Vector3(0, 2, 0);
		var oblicua = camara.gameObject.AddComponent<ObliqueNear>();
		oblicua.plane = Obj("Agua").transform;
		var antes = camara.projectionMatrix;
		Host.Frame();
		var proyeccion = camara.projectionMatrix;
		// Element 0 must stay the same while element 6 must change; in the column-major indexer
		// that is the third row, which maps depth.
		Assert.Equal(antes[0], proyeccion[0]);
		Assert.NotEqual(antes[6], proyeccion[6]);
		foreach (var punto in new[] { new Vector3(0, 0, 5), new Vector3(3, 0, 9) })
		{
			var v = camara.worldToCameraMatrix.MultiplyPoint(punto);
			// Points on the y = 0 water plane land on NDC z = -1, the near plane, so the plane
			// itself becomes the clip boundary.
			Assert.Equal(-1, proyeccion.MultiplyPoint(v).z, 3);
		}
		float Z(float y) => proyeccion.MultiplyPoint(camara.worldToCameraMatrix.MultiplyPoint(new Vector3(0, y, 5))).z;
		// A point 1 below the water maps past the near plane (z > -1) and one above maps outside
		// it (z < -1), so only what lies under the water is kept.
		Assert.True(Z(-1) > -1 && Z(1) < -1);
	}

	[Fact]
	public void DemoMuestraEfectosYDaLaVueltaEntreLosDiez()
	{
		var demo = Nuevo<DemoSceneCode>();
		demo.Text1 = Nuevo<GUIText>();
		// Ten prefabs, Fx1 to Fx10, all tagged "Fx". The first frame spawns Fx1 and labels it
		// "1:Explosion1".
		for (int i = 0; i < 10; i++) demo.Effect[i] = Prefab("Fx" + (i + 1), "Fx").transform;
		Host.Frame();
		Assert.NotNull(GameObject.Find("Fx1(Clone)"));
		Assert.Equal("1:Explosion1", demo.Text1.text);
		Host.HoldKey(KeyCode.Z);
		// Holding Z from the first effect wraps to the tenth. Holding X then wraps from the tenth
		// back to index 0, leaving three Fx objects.
		Host.Frame(2);
		Assert.NotNull(GameObject.Find("Fx10(Clone)"));
		Assert.Equal("10:Explosion10", demo.Text1.text);
		Host.HoldKey(KeyCode.Z, false);
		Host.HoldKey(KeyCode.X);
		Host.Frame(2);
		Assert.Equal(0, demo.EffectIndex);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Fx").Length);
		Host.HoldKey(KeyCode.X, false);
		Host.HoldKey(KeyCode.C);
		Host.Frame();
		// C is expected to respawn the current effect without moving the index, adding a fourth Fx
		// object named Fx1(Clone).
		Assert.Equal("Fx1(Clone)", GameObject.FindGameObjectsWithTag("Fx")[3].name);
		Assert.Equal(0, demo.EffectIndex);
	}
}
