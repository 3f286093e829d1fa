/*
 * A gear-lever button that flips palancaReversa on each new press. In the Windows and macOS
 * editors a new press is a left-mouse press; elsewhere it is a touch in its Began frame.
 */
using UnityEngine;

 [System.Serializable]
 public class PalancaCambios : MonoBehaviour
 {
public bool palancaReversa;

public void Update () {

		// Each tap on the gear lever switches between forward and reverse.
		if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
			if ( Input.GetMouseButtonDown(0) &&guiTexture.HitTest (Input.mousePosition) ){
				palancaReversa = !palancaReversa;
			}
		}else{
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
		                	// Two touches beginning on it in one frame flip it twice, leaving it
		                	// unchanged.
		                	if ( guiTexture.HitTest (touches[i].position) && touches[i].phase == TouchPhase.Began){
		                		palancaReversa = !palancaReversa;
		                	}
		                	}
		}
}
 }
