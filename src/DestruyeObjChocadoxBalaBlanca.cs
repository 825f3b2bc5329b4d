/*
 * Destroys this object 0.4 seconds after it collides with any object named BalaBlanca(Clone).
 */
using UnityEngine;

[System.Serializable]
public class DestruyeObjChocadoxBalaBlanca : MonoBehaviour
{
		
	public void OnCollisionEnter (Collision vObjChoca)
	{
		if (vObjChoca.gameObject.name == "BalaBlanca(Clone)")
			Destroy (gameObject, 0.4f);
	}
		
}
