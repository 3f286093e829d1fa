/*
 * An empty component: Start, Update and OnClick do nothing.
 */
using UnityEngine;

 [System.Serializable]
 public class denemeclick : MonoBehaviour
 {
	public void Start () {
}

public void Update () {
}

public void OnClick(){
}
 }
