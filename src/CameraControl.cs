/*
 * A held camera button for as long as it is pressed. Every frame it first resets its texture alpha
 * to 0.32. While a mouse button (in the Windows or macOS editor) or a touch is over it, it raises
 * the alpha and acts on direction. izquierda and derecha turn cameraTarget about Y in opposite
 * directions and bring back the main camera objects and gui. benim switches to camerayukari, hides
 * gui and sets aa to 1 and bb to 0.
 */
using UnityEngine;

 [System.Serializable]
 public class CameraControl : MonoBehaviour
 {
public Transform cameraTarget;
public Transform cameramain;
public Transform camerayukari;
public Directions direction;

public int aa;
public int bb;
public GUITexture gui;

public void Update(){

// Because the alpha is reset each frame, the brighter pressed alpha lasts only in frames where the
// button is held.
Color baseColor = guiTexture.color;
baseColor.a = 0.32f;
guiTexture.color = baseColor;

// This mouse path covers both editors; on every other platform only touches are read.
if(Application.platform == RuntimePlatform.WindowsEditor ||Application.platform == RuntimePlatform.OSXEditor){
	
	if ( Input.GetMouseButton(0) &&guiTexture.HitTest (Input.mousePosition) ){
        Color pressedColor = guiTexture.color;
        pressedColor.a = 0.35f;
        guiTexture.color = pressedColor;
            if(direction == Directions.izquierda){
                cameraTarget.active = true;
                cameramain.active = true;
                camerayukari.active =false;
                gui.active =true;
        // The turn scales with frame time: at 60 frames per second deltaTime is about 0.0167,
        // giving 1.5 degrees per frame and 90 degrees per second of holding.
        cameraTarget.Rotate(0,90*Time.deltaTime,0);
        }
        if(direction == Directions.derecha){
            cameraTarget.active = true;
            cameramain.active = true;
                camerayukari.active =false;
                gui.active =true;
        cameraTarget.Rotate(0,90*Time.deltaTime*-1,0);
        }
        
        if(direction == Directions.benim){
        	
        	cameraTarget.active = false;
            cameramain.active = false;
                camerayukari.active =true;
                aa=1;
                bb=0;
                
                gui.active =false;
        }
	}
	
}else{
		// 터치가 있는 모든 손가락을 위한 배열				
		                   Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
							Vector3 touchPos = touches[i].position;

		                	// There is no touch phase check, so a held finger keeps turning the
		                	// camera, and each finger on the button adds its own step in that
		                	// frame.
		                	if ( guiTexture.HitTest (touchPos)) 
		                	{
		                	
        Color touchedColor = guiTexture.color;
        touchedColor.a = 0.4f;
        guiTexture.color = touchedColor;
            if(direction == Directions.izquierda){
                cameraTarget.active = true;
                cameramain.active = true;
                camerayukari.active =false;
                gui.active =true;
        cameraTarget.Rotate(0,90*Time.deltaTime,0);
        }
        if(direction == Directions.derecha){
            cameraTarget.active = true;
            cameramain.active = true;
                camerayukari.active =false;
                gui.active =true;
        cameraTarget.Rotate(0,90*Time.deltaTime*-1,0);
        }
        
        if(direction == Directions.benim){
        	
        	cameraTarget.active = false;
            cameramain.active = false;
                camerayukari.active =true;
                aa=1;
                bb=0;
                gui.active =false;
        }
		
		                	}
		                	} //for sonu
	
	}
	
}




 }
