/*
 * Every physics step, casts a ray from this object's position along vDireccion and draws it in the
 * Scene view. It logs the name of the first collider hit and destroys that collider's object when
 * the object is tagged "Obstaculo".
 */
using System;

[System.Serializable]
public class RayoDetectaColisionCR : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 vDireccion;
    private UnityEngine.RaycastHit vRayHitInfo;
    private UnityEngine.Ray vRayo;
    private int vTiempoEspera;
       
    public int vFrameDefaultEspera;

    public RayoDetectaColisionCR()
    {
        vTiempoEspera = 24;
        vFrameDefaultEspera = 24;
        
    }

    public virtual void FixedUpdate()
    {
        vTiempoEspera--;

        // Raycast is given no maximum distance here, so a hit can be at any range.
        vRayo = new UnityEngine.Ray(transform.position, vDireccion);
        UnityEngine.Debug.DrawRay(transform.position, vDireccion);
        if (UnityEngine.Physics.Raycast(vRayo, out vRayHitInfo))
        {
            UnityEngine.Debug.Log(vRayHitInfo.collider.name);

            // Destroys the "Obstaculo" the ray hit.
            if (vRayHitInfo.collider.tag == "Obstaculo")
                UnityEngine.Object.Destroy(vRayHitInfo.collider.gameObject);
        }

        vTiempoEspera = vFrameDefaultEspera;
    }
}
