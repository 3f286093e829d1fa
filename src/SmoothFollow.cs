using UnityEngine;

 [System.Serializable]
 public class SmoothFollow : MonoBehaviour
 {
public Transform target;
public float distance = 10;
public float height = 5;
public float damping = 3;
// The near view while driving alone; BotonEngancharDesenganchar turns it off while towing.
public bool closeCamera = true;
// takip: the camera follows the truck. baglimi: the low view of CameraControlyeni leaves takip off.
public static bool takip;
public static bool baglimi;

public void LateUpdate () {

	// While takip is off the camera stays where the scene put it.
	if(takip){
	float uzaklik = distance;
	if(!closeCamera)
		uzaklik = distance * 2;
	Vector3 wantedPosition = target.position - target.rotation * Vector3.forward * uzaklik + Vector3.up * height;
	transform.position = Vector3.Lerp(transform.position, wantedPosition, damping * Time.deltaTime);
	transform.LookAt(target);
	}
}
 }
