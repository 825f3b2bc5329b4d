/*
 * Destroys this object 0.4 seconds after colliding with an object named BalaVerde(Clone).
 */
using UnityEngine;

[System.Serializable]
public class DestruyeObjChocadoxBalaVerde : MonoBehaviour
{
		
	public void OnCollisionEnter (Collision vObjChoca)
	{
		if (vObjChoca.gameObject.name == "BalaVerde(Clone)")
			Destroy (gameObject, 0.4f);
	}
		
}
