using UnityEngine;

 [System.Serializable]
 public class kontrolmobile : MonoBehaviour
 {
public float angle;
public float maximumAngle = 450;
// The finger that took hold of the wheel, -1 while nothing holds it.
private int parmak = -1;
private float oncekiAci;

public void Update () {

		bool basili = false;
		Vector3 pos = Input.mousePosition;
		if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
			if ( Input.GetMouseButtonDown(0) &&guiTexture.HitTest (Input.mousePosition) ){
				parmak = 0;
				oncekiAci = Aci(pos);
			}
			basili = parmak == 0 && Input.GetMouseButton(0);
		}else{
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
		                	if ( parmak == -1 && guiTexture.HitTest (touches[i].position) && touches[i].phase == TouchPhase.Began){
		                		parmak = touches[i].fingerId;
		                		oncekiAci = Aci(touches[i].position);
		                	}
		                	if ( touches[i].fingerId == parmak && touches[i].phase != TouchPhase.Ended && touches[i].phase != TouchPhase.Canceled){
		                		basili = true;
		                		pos = touches[i].position;
		                	}
		                	}
		}

		// The wheel turns as far as the finger went round its centre since the last frame,
		// counter-clockwise positive, and springs back to 0 when it is let go.
		if(basili){
			float aci = Aci(pos);
			angle = Mathf.Clamp(angle + Mathf.DeltaAngle(oncekiAci, aci), -maximumAngle, maximumAngle);
			oncekiAci = aci;
		}else{
			parmak = -1;
			angle = 0;
		}
}

private float Aci(Vector3 pos){
	Rect inset = guiTexture.pixelInset;
	return Mathf.Atan2(pos.y - (inset.y + inset.height/2), pos.x - (inset.x + inset.width/2)) * Mathf.Rad2Deg;
}
 }
