using UnityEngine;

 [System.Serializable]
 public class PedalAcelerador : MonoBehaviour
 {
public float forward;

public void Update () {
		forward = Pisado(guiTexture);
}

/// <summary>
/// 1 while a touch (in the editor, the held left mouse button) is on the pedal, 0 when it is let go.
/// </summary>
public static float Pisado(GUITexture pedal){
		if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
			if ( Input.GetMouseButton(0) &&pedal.HitTest (Input.mousePosition) ){
				return 1;
			}
		}else{
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
		                	if ( pedal.HitTest (touches[i].position) ){
		                		return 1;
		                	}
		                	}
		}
		return 0;
}
 }
