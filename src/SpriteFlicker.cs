/*
 * Alternates the sprite between vSpriteAux and vSpriteCambio, each shown for vShowTime seconds.
 * Two methods schedule each other with Invoke, so the loop never stops.
 */
using UnityEngine;
[System.Serializable]
public class SpriteFlicker : MonoBehaviour {
	
	private SpriteRenderer vSprite;
	public Sprite vSpriteAux;
	public Sprite vSpriteCambio;
	
	public float vShowTime = 0.5f;
	
	public virtual void  Start (){
		vSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
	 	// A delay of 0 starts the loop with the aux sprite.
	 	Invoke("fTexturaAux", 0);	
	}
	
	public virtual void  fTexturaAux (){		
		vSprite.sprite = vSpriteAux;
		Invoke("fTexturaCambio", vShowTime);		
	}
	
	public virtual void  fTexturaCambio (){		
		vSprite.sprite = vSpriteCambio;
		Invoke("fTexturaAux", vShowTime);		
	}
	
	public virtual void  Main (){
	}
}
