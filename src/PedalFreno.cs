/*
 * Each frame, brake becomes 1 while its texture is pressed, else 0.
 */
using UnityEngine;

 [System.Serializable]
 public class PedalFreno : MonoBehaviour
 {
public float brake;

public void Update () {
		brake = PedalAcelerador.Pisado(guiTexture);
}
 }
