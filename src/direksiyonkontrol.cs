/*
 * Both callbacks are empty, so the component has no effect.
 */
using UnityEngine;

public class direksiyonkontrol : MonoBehaviour
{
	public void Start () {

	}

	public void Update () {

	}
}
