/*
 * Flaps wings by oscillating their local z scale between -0.5 and 1.
 */
using UnityEngine;

[System.Serializable]
public class FlyWings : MonoBehaviour {
  public Transform wings;
  public float freq = 12;
  private float upSize = 1;
  private float downSize = -0.5f;
  
  public virtual void  Update (){
	 var sizeChange = upSize - downSize;
	 // PingPong yields 0 to 1, which maps to -0.5 to 1. At freq 12, one full cycle takes 1/6
	 // second.
	 var newSize = Mathf.PingPong(Time.time * freq, 1) * sizeChange + downSize;
	 Vector3 WingScale = wings.localScale;
	 WingScale.z = newSize;
	 wings.localScale = WingScale;
  }
  public virtual void  Main (){
  }
}
