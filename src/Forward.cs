/*
 * Clicking this object pushes the player's rigidbody along positive x by vForwardPower.
 */
using UnityEngine;

public class Forward : MonoBehaviour {
	public Rigidbody vPlayerRB;
	public float vForwardPower = 1f;

	public void OnMouseDown() {
		vPlayerRB.AddForce (new Vector3(vForwardPower,0,0));
	}
}
