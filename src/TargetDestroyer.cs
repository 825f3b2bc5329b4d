/*
 * Destroys every object that collides with this one, counting those that are not clones of vBomba,
 * and seeds a saved "Record" value on first start.
 */
using UnityEngine;

public class TargetDestroyer : MonoBehaviour
{
    private int vObjsDestruidos;
    public string vNombreEscenaInterstitial = "sceneInterstitial";
    public GameObject vBomba;

    public void Start()
    {
        if (!PlayerPrefs.HasKey("Record"))
        {
            // A missing record is seeded with the counter, still zero here.
            PlayerPrefs.SetInt("Record", vObjsDestruidos);
            PlayerPrefs.Save();
        }
    }

    public void OnCollisionEnter(Collision Colisionando)
    {
        // Unity names instantiated copies with a "(Clone)" suffix, so only direct clones of the
        // vBomba prefab skip the count.
        if (Colisionando.gameObject.name != vBomba.name + "(Clone)")
        {
            Destroy(Colisionando.gameObject);
            vObjsDestruidos++;
        }
        else
        {
            Destroy(Colisionando.gameObject);
        }
    }
}
