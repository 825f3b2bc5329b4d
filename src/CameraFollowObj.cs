/*
 * Each frame moves this object's x to the followed transform's x, shifted by vDistanciaAdelante
 * when vGoForward is set, leaving y and z as they are. CameraForward and CameraBack step that
 * offset down or up by one within fixed limits.
 */
using UnityEngine;
[System.Serializable]
public class CameraFollowObj : MonoBehaviour{
	public Transform vTransformObj;
	public bool vGoForward = false;
	public float vDistanciaAdelante = 4f;
	private int vAdelante = -1;
	private int vAtras = 1;
	private int vLimiteAdelante = -4;
	private int vLimiteAtras = 7;
	
	
	public void Update (){
		
		if(vGoForward){
			var vCamera = gameObject.transform.position;vCamera.x = vTransformObj.position.x + vDistanciaAdelante;gameObject.transform.position = vCamera;
		}else{
			var vCamera = gameObject.transform.position; vCamera.x = vTransformObj.position.x; gameObject.transform.position = vCamera;
		}
		
	}
	public void CameraForward (){
		// The lower bound is -4, so from the default 4 it takes eight calls to reach it.
		if(vDistanciaAdelante > vLimiteAdelante)
		vDistanciaAdelante -= 1; //el -1 es para que haga el +1 por decirlo de alguna manera
	}
	public void CameraBack (){
		if(vDistanciaAdelante < vLimiteAtras)
		vDistanciaAdelante += 1;
	}
	
	public void Main (){
		
	}
}
