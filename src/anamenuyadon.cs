/*
 * Acts as a back button: on Android and iPhone a Began touch over its texture loads main_menu; on
 * other platforms a left mouse press over it does.
 */
using UnityEngine;


 [System.Serializable]
 public class anamenuyadon : MonoBehaviour
{
	public void Update () {
		if(Application.platform == RuntimePlatform.Android||Application.platform == RuntimePlatform.IPhonePlayer){
		
		// 터치가 있는 모든 손가락을 위한 배열				
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
							Vector3 touchPos = touches[i].position;

		                	// Checking for Began makes a finger resting on the button trigger only
		                	// once.
		                	if ( guiTexture.HitTest (touchPos) && touches[i].phase == TouchPhase.Began)
		                	{
		                	Application.LoadLevel ("main_menu");
		
		                	}
		                	}
		}else{
		if ( Input.GetMouseButtonDown(0) ) // 마우스 누르는지 확인
		{
		if ( guiTexture.HitTest (Input.mousePosition) ) // маус возможность
		{
		Application.LoadLevel ("main_menu");
		}
		}
		
		
		}
		}
 } // 클래스 
