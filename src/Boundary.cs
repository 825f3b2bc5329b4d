/*
 * Serializable pair of 2D min and max corners, both starting at zero.
 */
using UnityEngine;
[System.Serializable]
public class Boundary {
	
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
	
	public Boundary(){
		min = Vector2.zero;
		max = Vector2.zero;
	}
}
