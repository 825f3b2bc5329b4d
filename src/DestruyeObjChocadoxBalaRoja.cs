/*
 * Destroys this object 0.4 seconds after colliding with an object named BalaRoja(Clone).
 */
using UnityEngine;

[System.Serializable]
public class DestruyeObjChocadoxBalaRoja : MonoBehaviour
{
		
	public void OnCollisionEnter (Collision vObjChoca)
	{
		if (vObjChoca.gameObject.name == "BalaRoja(Clone)")
			Destroy (gameObject, 0.4f);
	}
		
}
