using UnityEngine;

 [System.Serializable]
 public class PedalAcelerador : MonoBehaviour
 {
public float forward;

public void Update () {

		// 1 while the pedal is held down, 0 when it is let go.
		forward = 0;
		if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
			if ( Input.GetMouseButton(0) &&guiTexture.HitTest (Input.mousePosition) ){
				forward = 1;
			}
		}else{
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
		                	if ( guiTexture.HitTest (touches[i].position) ){
		                		forward = 1;
		                	}
		                	}
		}
}
 }
