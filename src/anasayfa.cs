/*
 * Draws four menu buttons in a right-hand column whose size follows screen height; every click
 * body is empty.
 */
using UnityEngine;

 [System.Serializable]
 public class anasayfa : MonoBehaviour
 {
	public void Start () {

}

public void Update () {

}

public void OnGUI () {
GUI.skin.button.fontSize = 25;
GUI.backgroundColor = Color.black;
// For a 1080 pixel high screen each button is about 568 by 135 pixels, with this one at y 216.
if(GUI.Button(new Rect(Screen.width/1.6f,Screen.height/5,Screen.height/1.9f,Screen.height/8), "PLAY") ){
}

if(GUI.Button(new Rect(Screen.width/1.6f,Screen.height/2.6f,Screen.height/1.9f,Screen.height/8), "LANGUAGE") ){
}
if(GUI.Button(new Rect(Screen.width/1.6f,Screen.height/1.77f,Screen.height/1.9f,Screen.height/8), "MORE") ){
	
}

if(GUI.Button(new Rect(Screen.width/1.6f,Screen.height/1.35f,Screen.height/1.9f,Screen.height/8), "EXIT") ){
}

}
 }
