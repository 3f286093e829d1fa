/*
 * Loads the main_menu2 scene when this object's GUITexture is pressed: by a touch starting over it
 * on Android or iPhone, or by a left mouse click over it elsewhere.
 */
using UnityEngine;

public class ikincimenu : MonoBehaviour
{
	public void Update () {
	  
	    
	   if((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer)){
	   Touch[] touches = Input.touches;
	   for (int i = 0; i < touches.Length; i++) {
	      if (this.guiTexture.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began) {
	      Application.LoadLevel("main_menu2");
	     }
	     }
	     }
	     else {
	     if(Input.GetMouseButtonDown(0)){
	        if(this.guiTexture.HitTest(Input.mousePosition)){
	          Application.LoadLevel("main_menu2");
	        }
	     }
	   }
	}
}
