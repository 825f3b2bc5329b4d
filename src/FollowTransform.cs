/*
 * Each frame copies the target's position onto this object. It also copies the target's forward
 * direction when faceForward is set.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;

	public virtual void Start () {
		thisTransform = transform;
	}

	public virtual void Update () {
		thisTransform.position = targetTransform.position;
		
		if(faceForward) {
			thisTransform.forward = targetTransform.forward;
		}
	}

	public virtual void Main () {
	}
}
