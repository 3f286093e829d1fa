using UnityEngine;

 [System.Serializable]
 public class PedalFreno : MonoBehaviour
 {
public float brake;

public void Update () {

		// 1 while the pedal is held down, 0 when it is let go.
		brake = 0;
		if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
			if ( Input.GetMouseButton(0) &&guiTexture.HitTest (Input.mousePosition) ){
				brake = 1;
			}
		}else{
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
		                	if ( guiTexture.HitTest (touches[i].position) ){
		                		brake = 1;
		                	}
		                	}
		}
}
 }
