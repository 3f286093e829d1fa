using UnityEngine;

public class ekransecimi : MonoBehaviour
{
	public GameObject buyuk;
	public GameObject kucuk;

	public void Start () {

	float ekrangenislik = Screen.width;

	if (ekrangenislik>700){
	buyuk.active=true;
	kucuk.active=false;
	}
	else {
	buyuk.active=false;
	kucuk.active=true;
	}

	}

	public void Update () {

	}
}
