using System;
using UnityEngine;

[Serializable]
public class DestructorContactSound : MonoBehaviour
{
	public GameObject[] vMisDestructores;

	private Jump vScriptJump;

	public DestructorContactSound()
	{
	}

	public virtual void Start()
	{
		// Caches the Jump component from the object tagged "Jump", whose jump flags OnTriggerEnter
		// reads.
		vScriptJump = (Jump)GameObject.FindGameObjectWithTag("Jump").GetComponent("Jump");
	}

	public virtual void OnTriggerEnter(Collider vObjChoca)
	{
		for (int i = 0; i < vMisDestructores.Length; i++)
		{
			// Plays only when the colliding tag matches a listed destructor and neither jump flag
			// is set; duplicate tags in the array trigger Play repeatedly.
			if (vObjChoca.gameObject.tag == vMisDestructores[i].gameObject.tag && !vScriptJump.vPrimerSalto && !vScriptJump.vSegundoSalto)
			{
				audio.Play();
			}
		}
	}

	public virtual void Main()
	{
	}
}
