/*
 * Raises and lowers a barrier tube in a loop, holding it timeUp seconds up and timeDown seconds
 * down; its animation is stopped every frame once LevelManager.gameEnded is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class Barrier : MonoBehaviour
 {
public GameObject barrierTube;

public int timeUp = 5;
public int timeDown = 5;

private bool waiting = false;
private string barrierState = "down";

private bool gameEnded = false;

public void Update () {

	if(barrierState == "down" && !waiting && !LevelManager.gameEnded){
		StartCoroutine(BarrierUp());
	}

	if(barrierState == "up" && !waiting && !LevelManager.gameEnded){
		StartCoroutine(BarrierDown());
	}

	if(LevelManager.gameEnded){
		barrierTube.animation.Stop();
	}
}

public IEnumerator BarrierUp(){
	barrierTube.animation.Play("BarrierUp");
	// waiting is set before the yield, so the next Update already sees the flipped state but
	// starts no opposite coroutine until the wait ends.
	waiting = true;
	barrierState = "up";
	yield return new WaitForSeconds (timeUp);
	waiting = false;

}

public IEnumerator BarrierDown(){
	barrierTube.animation.Play("BarrierDown");
	waiting = true;
	barrierState = "down";
	yield return new WaitForSeconds (timeDown);
	waiting = false;
}
 }
