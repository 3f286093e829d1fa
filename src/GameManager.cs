using UnityEngine;

 [System.Serializable]
 public class GameManager
 {
	// The scene that the loading scene opens; BotonesResultado sets it to the next level.
	public static string levelToLoad;
	// The last level: winning it shows the congratulations text instead of unlocking another.
	public static int totalLevels = 25;
 }
