/*
 * On a click, shows vTextureSeleccionado on this object's GUITexture for vShowTime seconds, then
 * sets vTextureAux. OnMouseDown runs as a coroutine.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TextureHighlight : MonoBehaviour {
	
	
	public Texture vTextureAux;
	public Texture vTextureSeleccionado;
	
	public float vShowTime = 0.5f;
	
	
	public virtual IEnumerator  OnMouseDown (){
		
		gameObject.guiTexture.texture = vTextureSeleccionado;
		yield return new WaitForSeconds(vShowTime);
		gameObject.guiTexture.texture = vTextureAux;		
		
	}
	
	public virtual void  Main (){
	}
}
