/*
 * Handles a result-screen button. A press (a mouse click in the Windows editor, a Began touch
 * elsewhere) clears the SmoothFollow static flags. It then acts on tipoBoton: it loads main_menu,
 * reloads the current scene, or stores the next level's name and loads the loading scene. The
 * repeat and next branches also clear LevelManager.gameEnded; the menu branch leaves it as it is.
 */
using UnityEngine;

 [System.Serializable]
 public class BotonesResultado : MonoBehaviour
 {
public Boton tipoBoton;
public Transform cameramain;
public void Update () {

		if(Application.platform == RuntimePlatform.WindowsEditor){
			
			if ( Input.GetMouseButtonDown(0) &&guiTexture.HitTest (Input.mousePosition) ){
				if(tipoBoton == Boton.menu){
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
			
				Application.LoadLevel("main_menu");
				}
				if(tipoBoton == Boton.repetir){
				LevelManager.gameEnded=false;
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
					Application.LoadLevel(Application.loadedLevelName);
				}
				if(tipoBoton == Boton.siguiente){
					LevelManager.gameEnded=false;
					// With LevelManager.nextLevel at 3 this stores "level_3", set before the
					// loading scene is loaded.
					GameManager.levelToLoad = "level_" + LevelManager.nextLevel;
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
		            Application.LoadLevel("loading");
				}
			}
		}else{
		
		Touch[] touches = Input.touches;
							for (int i = 0; i < touches.Length; i++)
		                	{
							Vector3 touchPos = touches[i].position;

		                	// Only Began touches count, so a finger held on the button does not
		                	// reload the scene every frame.
		                	if ( guiTexture.HitTest (touchPos) && touches[i].phase == TouchPhase.Began)
		                	{
		                
		                	if(tipoBoton == Boton.menu){
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
					// Only the touch path writes carpma: 1 for menu and next, 2 for repeat.
					PlayerPrefs.SetInt("carpma",1);
					Application.LoadLevel("main_menu");
					}
					if(tipoBoton == Boton.repetir){
						LevelManager.gameEnded=false;
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
					PlayerPrefs.SetInt("carpma",2);
						Application.LoadLevel(Application.loadedLevelName);
					}
					if(tipoBoton == Boton.siguiente){
					LevelManager.gameEnded=false;
						GameManager.levelToLoad = "level_" + LevelManager.nextLevel;
			SmoothFollow.takip=false;
			SmoothFollow.baglimi=false;
			PlayerPrefs.SetInt("carpma",1);
			            Application.LoadLevel("loading");
					}
		
				}
		}
		}
		
}
 }
