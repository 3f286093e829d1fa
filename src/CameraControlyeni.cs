/*
 * Draws a top-left camera button that cycles tik through 0, 1, 2. 0 switches to camerayukari. 1
 * returns to cameramain with takip on, height 11.5 and distance 7.8. 2 sets height 3.2 and
 * distance 12, with takip off when SmoothFollow.baglimi is true and on otherwise.
 */
using UnityEngine;

 [System.Serializable]
 public class CameraControlyeni : MonoBehaviour
 {
public Transform cameramain;
public Transform camerayukari;
public int tik;
public Texture btnTexture;
public Transform traktor;
public Transform romork;

public void OnGUI(){

		GUI.backgroundColor=Color.clear;
		
		
	// With a clear background only btnTexture shows, in a 95 pixel square at (5,3).
	if(GUI.Button(new Rect(5,3,95,95),btnTexture))
	{
	if(tik==0){
		cameramain.active = false;
		camerayukari.active =true;
		tik=1;
	}
	else if(tik==1){
		camerayukari.active=false;
		cameramain.active=true;
		Debug.Log("evet");
		SmoothFollow cameramode = cameramain.GetComponent<SmoothFollow>();
			SmoothFollow.takip=true;
			cameramode.height=11.5f;
			cameramode.distance=7.8f;
			tik=2;
	}
	else if(tik==2){
		cameramain.active=true;
		camerayukari.active=false;
		SmoothFollow cameramode = cameramain.GetComponent<SmoothFollow>();
		if(SmoothFollow.baglimi==true)
			SmoothFollow.takip=false;
			else
			SmoothFollow.takip=true;
			cameramode.height=3.2f;
			cameramode.distance=12;
			tik=0;
		
	}
	
	}
	
	
	

		
}
 }
