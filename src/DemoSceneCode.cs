/*
 * Spawns effect prefabs at the origin: one at Start, then Z and X step backward or forward through
 * ten entries with wraparound and spawn the new one, and C spawns the current one again. A label
 * shows the 1-based index and name.
 */
using UnityEngine;

[System.Serializable]
public class DemoSceneCode : MonoBehaviour {
  public string[] EffectName = new string[]{"Explosion1","Explosion2", "Explosion3", "Explsoion4", "Explosion5", "Explosion6", "Explosion7", "Explosion8", "Explosion9", "Explosion10"};
  public Transform[] Effect = new Transform[53];
  public GUIText Text1;
  public int EffectIndex = 0;
  
  public virtual void  Start (){
	Instantiate(Effect[EffectIndex],new Vector3(0,0,0),Quaternion.identity);
  }
  
  public virtual void  Update (){
	Text1.text = ((this.EffectIndex + 1) + ":") + EffectName[EffectIndex];
	if(Input.GetKeyDown(KeyCode.Z)){
		// Wraps 0 back to 9, so only the first ten of the 53 Effect slots can be reached.
		if(EffectIndex <= 0){
			EffectIndex = 9;
		} else{
			EffectIndex--;
		}
			Instantiate(Effect[EffectIndex],new Vector3(0,0,0),Quaternion.identity);
	}
	if(Input.GetKeyDown(KeyCode.X)){
		if(EffectIndex < 9){
			EffectIndex++;
		} else{
			EffectIndex = 0;
		}
			Instantiate(Effect[EffectIndex],new Vector3(0,0,0),Quaternion.identity);
	}
	 //then can show immediately
	if(Input.GetKeyDown(KeyCode.C)){
		Instantiate(Effect[EffectIndex],new Vector3(0,0,0),Quaternion.identity);
	}
  }
  public virtual void  Main (){
  }
}
