using UnityEngine;

 [System.Serializable]
 public class BotonEngancharDesenganchar : MonoBehaviour
 {
	private float newCameraPosition;
	private float newCameraPivotPosition;
	public SmoothFollow smoothFollow;
 	public CamionManejo truckScript;
	public EngancheCamion engancheAcopladoScript;

public void Start () {
NearCamera();
}

public void Update () {

		// A tap unhooks the trailer when it is attached and tries to hook it otherwise.
		// Only the Windows editor uses the mouse. Every other platform, including the macOS
		// editor, takes touches here.
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if ( Input.GetMouseButtonDown(0) &&guiTexture.HitTest (Input.mousePosition) ){
				if(engancheAcopladoScript.enganchado){
				truckScript.AttachedTrailer = false;
				engancheAcopladoScript.Desenganchar();
				NearCamera();
				
				}else{

				// It hooks up only while the hitch triggers overlap. EngancheCamion sets
				// permitirEnganchar in OnTriggerStay and clears it in OnTriggerExit.
				if(engancheAcopladoScript.permitirEnganchar){
				truckScript.AttachedTrailer = true;
				engancheAcopladoScript.Enganchar();
				FarCamera();}
				}
			}
		}else{
		// 터치가 있는 모든 손가락을 위한 배열				
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
							Vector3 touchPos = touches[i].position;

		                	// The first Began touch on the button toggles it; two fingers landing
		                	// in the same frame toggle it once.
		                	if ( guiTexture.HitTest (touchPos) && touches[i].phase == TouchPhase.Began)
		                	{
		                	if(engancheAcopladoScript.enganchado){
				truckScript.AttachedTrailer = false;
				engancheAcopladoScript.Desenganchar();
				NearCamera();
				}else{

				if(engancheAcopladoScript.permitirEnganchar){
				truckScript.AttachedTrailer = true;
				engancheAcopladoScript.Enganchar();
				FarCamera();
				}
				}
				break;
		
		                	}
		                	}
		}

}

/// <summary>
/// The far view is used while towing and the near view when driving alone. Start picks the near
/// view.
/// </summary>
public void FarCamera(){
smoothFollow.closeCamera = false;
}

public void NearCamera(){
smoothFollow.closeCamera = true;
}
 }
