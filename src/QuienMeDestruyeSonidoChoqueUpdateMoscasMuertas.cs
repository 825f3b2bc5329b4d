/*
 * Destroys this object when a collider whose tag matches a vMisDestructores entry enters its
 * trigger. It spawns the effect, plays vAudioChoque and reports one crushed fly to the Recursos
 * component on "root", which is found in Start.
 */
using System;

[System.Serializable]
public class QuienMeDestruyeSonidoChoqueUpdateMoscasMuertas : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject vEfectoDestruccion;
    public UnityEngine.GameObject[] vMisDestructores;
    public UnityEngine.AudioClip vAudioChoque;
   
    private Recursos vScriptRecursos;
    private bool vNoContact;

    public QuienMeDestruyeSonidoChoqueUpdateMoscasMuertas()
    {
        vNoContact = true;
    }


    public virtual void Start()
    {
        vScriptRecursos = (Recursos)UnityEngine.GameObject.Find("root").GetComponent("Recursos");
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider vObjChoca)
    {
        for (int i = 0; i < vMisDestructores.Length; i++)
        {
            // vNoContact lets only the first match count. Destroy takes effect at the end of the
            // frame, so without the flag a second match in the same frame would report the fly
            // again.
            if (vNoContact && vObjChoca.gameObject.tag == vMisDestructores[i].gameObject.tag)
            {
                vNoContact = false;
                UnityEngine.Object.Instantiate(vEfectoDestruccion, transform.position, transform.rotation);
                audio.clip = vAudioChoque;
                audio.Play();

                vScriptRecursos.fUpdateInfoMoscasAplastadas();
                

                UnityEngine.Object.Destroy(transform.gameObject);
            }
        }
    }
}
