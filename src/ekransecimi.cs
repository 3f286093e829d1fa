/*
 * Activates buyuk on screens wider than 700 pixels, otherwise kucuk; a width of exactly 700
 * selects kucuk.
 */
using UnityEngine;

public class ekransecimi : MonoBehaviour
{
	public GameObject buyuk;
	public GameObject kucuk;

	public void Start () {

	if (Screen.width>700){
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
