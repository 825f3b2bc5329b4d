/*
 * Keeps the player's counts of stars, eggs, web shots and crushed flies, and shows each count by
 * setting vMensaje on message components of the MainCamera-tagged object. Start looks up those
 * components and the PlayerDestruido on "root", so the fUpdate methods and fDisparoMisilesDirecto
 * work only after Start has run. Trigger contacts raise counts by tag, add energy, or save the
 * next level name and switch scenes. fUpdateInfoMoscasAplastadas turns every
 * vCantMoscasx1Estrella_Huevo crushed flies into one star and one egg.
 */
using System;

[System.Serializable]
public class Recursos : UnityEngine.MonoBehaviour
{
    public int vEstrellas;
    public int vHuevos;
    private int vMoscas;

    public int vCantMoscasx1Estrella_Huevo;
    public int vCantidadEstrellas;
    public int vCantidadHuevos;
    public int vTelaAranaLanzar;

    private MensajeBotonCantMisiles vScriptMsgBotonCantMisiles;
    private MensajeBotonCantMonedas vScriptMsgBotonCantMonedas;
    private MensajeBotonCantMoscas vScriptMsgBotonCantMoscas;
    private MensajeBotonCantHuevos vScriptMensajeBotonCantHuevos;
    private PlayerDestruido vScriptPlayerDestruido;
    
    public int vMaximaVelocidad;
    public int vMinimaVelocidad;
    public UnityEngine.GameObject vObjMissil;
    public UnityEngine.GameObject vObjDisparador;

    private string vNombre_ObjMissilClone;
    private string vNombre_ObjMissilCloneAux;
    private UnityEngine.GameObject vObjMissilClone;
    private UnityEngine.Rigidbody vObjMissilBody;

    public string vNuevoNivel;

    public string vSceneInterstitial;
    private int vEner;


    public Recursos()
    {
        vCantMoscasx1Estrella_Huevo = 15;
        vTelaAranaLanzar = 3;
        vMaximaVelocidad = 20;
        vMinimaVelocidad = 4;
        vNombre_ObjMissilCloneAux = "(Clone)";
        vNuevoNivel = string.Empty;
        vSceneInterstitial = "sceneInterstitial";
    }

    public virtual void Start()
    {
        vScriptMsgBotonCantMisiles = (MensajeBotonCantMisiles)UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent("MensajeBotonCantMisiles");
        vScriptMsgBotonCantMonedas = (MensajeBotonCantMonedas)UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent("MensajeBotonCantMonedas");
        vScriptMensajeBotonCantHuevos = (MensajeBotonCantHuevos)UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent("MensajeBotonCantHuevos");
        vScriptPlayerDestruido = (PlayerDestruido)UnityEngine.GameObject.Find("root").GetComponent("PlayerDestruido");
        vScriptMsgBotonCantMoscas = (MensajeBotonCantMoscas)UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent("MensajeBotonCantMoscas");
        fUpdateInfoTelaArana();
    }

    /// <summary>
    /// Runs as a coroutine so the NLevel branch can wait. The tag checks are separate ifs, and the
    /// totals check runs on every trigger of any tag, so with vCantidadEstrellas and
    /// vCantidadHuevos both at 0 the first trigger loads "Final".
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider vObjChoca)
    {

        if (vObjChoca.gameObject.tag == "Estrella")
        {
            vEstrellas += 1;
            fUpdateInfoEstrellas();
        }

        if (vObjChoca.gameObject.tag == "TelaArana")
        {
            vTelaAranaLanzar += 1;
            fUpdateInfoTelaArana();
        }

        if (vObjChoca.gameObject.tag == "Huevo")
        {
            vHuevos += 1;
            fUpdateInfoHuevos();
        }

        // Reaching both totals loads the end scene, also when flies gave extra stars or eggs.
        if (vEstrellas >= vCantidadEstrellas && vHuevos >= vCantidadHuevos)
            UnityEngine.Application.LoadLevel("Final");

        if (vObjChoca.gameObject.tag == "Medicina")
        {
            vEner = vScriptPlayerDestruido.vEnergia;
            // Energy rises by 1 and the bar shows the new value.
            vScriptPlayerDestruido.vEnergia = vScriptPlayerDestruido.vEnergia + 1;
            vScriptPlayerDestruido.fSetBarraEnergia(vScriptPlayerDestruido.vEnergia);
        }

        if (vObjChoca.gameObject.tag == "NLevel")
        {
            // Stores vNuevoNivel under the same "NuevoNivel" key that LevelStartOnClick writes,
            // then waits 2 s before loading vSceneInterstitial; more triggers can still arrive
            // during the wait.
            UnityEngine.PlayerPrefs.SetString("NuevoNivel", vNuevoNivel);
            UnityEngine.PlayerPrefs.Save();

            yield return new UnityEngine.WaitForSeconds(2);
            UnityEngine.Application.LoadLevel(vSceneInterstitial);
        }
    }

    public virtual void fDisparoMisilesDirecto()
    {
        // Does nothing once web shots reach 0, so the count does not go below 0 here.
        if (vTelaAranaLanzar > 0)
        {
            // Spawns the shot at vObjDisparador with the prefab's own rotation. It ignores
            // collisions with the root collider so the shot does not hit the shooter, and sends it
            // along +x at vMaximaVelocidad + 10, which is 30 units per second by default.
            vObjMissilBody = (UnityEngine.Rigidbody)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(vObjMissil, vObjDisparador.transform.position, vObjMissil.transform.rotation)).GetComponent("Rigidbody");
            UnityEngine.Physics.IgnoreCollision(vObjMissilBody.collider, transform.root.collider, true);

            vObjMissilBody.velocity = new UnityEngine.Vector3(vMaximaVelocidad + 10, 0, 0);
            vTelaAranaLanzar--;
            fUpdateInfoTelaArana();
        }
    }

    public virtual void fUpdateInfoTelaArana()
    {
        vScriptMsgBotonCantMisiles.vMensaje = vTelaAranaLanzar.ToString();
    }

    public virtual void fUpdateInfoHuevos()
    {
        vScriptMensajeBotonCantHuevos.vMensaje = vHuevos.ToString();
    }

    public virtual void fUpdateInfoEstrellas()
    {
        vScriptMsgBotonCantMonedas.vMensaje = vEstrellas.ToString();
    }

    /// <summary>
    /// Counts one crushed fly. With the default of 15, the 14th fly shows "14", and the 15th adds a
    /// star and an egg and shows "0". The Final check runs only in OnTriggerEnter, so totals
    /// reached here are acted on at the next trigger contact.
    /// </summary>
    public virtual void fUpdateInfoMoscasAplastadas()
    {
        vMoscas++;

        // This is an exact match, so a setting of 0 or below is never reached by the increments.
        if (vMoscas == vCantMoscasx1Estrella_Huevo)
        {
            vEstrellas++;
            vHuevos++;
            fUpdateInfoEstrellas();
            fUpdateInfoHuevos();
            vMoscas = 0;
        }

        vScriptMsgBotonCantMoscas.vMensaje = vMoscas.ToString();

    }
}
