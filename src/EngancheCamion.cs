/*
 * Couples truck and trailer when their hitch triggers overlap. The first stay contact makes the
 * truck hitch connect through engancheAcopladoScript. It then sets AttachedTrailer, moves the
 * camera far and shows the parking task in the PlayerPrefs dil language. Leaving the trigger while
 * unhooked hides the hitch button.
 */
using UnityEngine;

 [System.Serializable]
 public class EngancheCamion : MonoBehaviour
 {
public bool permitirEnganchar;
public bool enganchado;
public GUITexture guiEnganche;
public Texture2D texturaEnganchar;
public Texture2D texturatDesenganchar;
public ConfigurableJoint cfgJoint;
public Rigidbody engancheCamion;
public bool takili;
public bool takiliromork;
	public CamionManejo truckScript;
	public EngancheCamion engancheAcopladoScript;
public SmoothFollow smoothFollow;
public Transform trak;
public Transform trail;
public GUIText GUITask;
public void Start () {
guiEnganche.enabled = false;
}
public void OnTriggerStay(Collider other) {

// takili is set to true here and never cleared, so automatic coupling happens once. After an
// unhook, enganchado is false but this branch stays closed.
if(collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !enganchado && takili==false){
	guiEnganche.enabled = true;
	permitirEnganchar = true;
	truckScript.AttachedTrailer = true;
				engancheAcopladoScript.Enganchar();
				FarCamera();
				takili=true;
				// A dil value other than the four listed leaves GUITask unchanged.
				string dil = PlayerPrefs.GetString("dil");
                    if(dil == "eng"){GUITask.text = "Task: Park in the parking zone";}
                    else if(dil == "tr"){GUITask.text = "Gorev: Park alanina park etmek";}
                    else if(dil == "ru"){GUITask.text = "Задача: Парк в зоне парковки";}
                    else if(dil == "alman"){GUITask.text = "Aufgabe: Park in der Parkzone";}
}
}



public void OnTriggerExit(Collider other){

if(collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !enganchado){
	guiEnganche.enabled = false;
	permitirEnganchar = false;
}
}

public void Enganchar(){
enganchado = true;
// Linking the joint to engancheCamion ties the two bodies; setting it to null in Desenganchar
// frees them.
cfgJoint.connectedBody = engancheCamion;
}

public void Desenganchar(){
enganchado = false;
cfgJoint.connectedBody = null;
}

public void FarCamera(){
smoothFollow.closeCamera = false;
}

public void NearCamera(){
smoothFollow.closeCamera = true;
}
 }
