/*
 * Fires at targets seen along a ray. A countdown, decremented every physics step, opens a cast
 * along vDireccion each time it drops below zero. Each vGO_AtacarA entry whose collider tag
 * matches the hit spawns one vObjMissil that moves at vVelocidadMissilEnemigo along negative x.
 */
using System;

[System.Serializable]
public class RayoDetectaColisionCR_NaveEnemiga : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 vDireccion;
    private UnityEngine.RaycastHit vRayHitInfo;
    private UnityEngine.Ray vRayo;
    private int vTiempoEspera;
     
    public int vFrameDefaultEspera;
    public UnityEngine.GameObject[] vGO_AtacarA;
    public UnityEngine.GameObject vObjMissil;
    private UnityEngine.Rigidbody vObjMissilBody;
    public int vVelocidadMissilEnemigo;

    public RayoDetectaColisionCR_NaveEnemiga()
    {
        vTiempoEspera = 24;
        vFrameDefaultEspera = 24;
        vVelocidadMissilEnemigo = 15;
    }

    public virtual void FixedUpdate()
    {
        vTiempoEspera--;

        // Starting from 24, the first cast happens on the 25th step, and after each reset a cast
        // comes every vFrameDefaultEspera + 1 steps.
        if (vTiempoEspera < 0)
        {
            vRayo = new UnityEngine.Ray(transform.position, vDireccion);
            UnityEngine.Debug.DrawRay(transform.position, vDireccion, UnityEngine.Color.yellow, 10, true);
            if (UnityEngine.Physics.Raycast(vRayo, out vRayHitInfo))
            {
                for (int i = 0; i < vGO_AtacarA.Length; i++)
                {
                    if (vRayHitInfo.collider.tag == vGO_AtacarA[i].collider.tag)
                    {
                        vObjMissilBody = (UnityEngine.Rigidbody)((UnityEngine.GameObject)UnityEngine.Object.Instantiate(vObjMissil, gameObject.transform.position, vObjMissil.transform.rotation)).GetComponent("Rigidbody");
                        // The new missile ignores this object's collider, so it does not hit its
                        // own launcher.
                        UnityEngine.Physics.IgnoreCollision(vObjMissilBody.collider, transform.collider);

                        vObjMissilBody.velocity = new UnityEngine.Vector3(-vVelocidadMissilEnemigo, 0, 0);
                    }
                }
            }

            
            


            vTiempoEspera = vFrameDefaultEspera;
        }
    }
}
