/*
 * Runs one level. Start schedules a once-per-second Clock and shows a task line picked by the
 * "dil" preference and romorkgereklimi. Clock counts time down and ends the level through GameOver
 * at zero. Win stops the clock, rates the remaining seconds as one to three stars and unlocks the
 * next level in PlayerPrefs. Both endings swap GUIGameControls for GUIResults and set the static
 * gameEnded. Escape raises karar, which makes OnGUI draw a box for leaving to the "anasayfa"
 * scene, and LevelId turns the scene name into the level number that Win keys its saves on.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelManager : MonoBehaviour
{
    [System.NonSerialized]
    public static bool requireTrailerToWin = false; 
    /// <summary>
    /// Hidden by both Win and GameOver when the level ends.
    /// </summary>
    public GameObject GUIGameControls;
    /// <summary>
    /// Made visible by both Win and GameOver.
    /// </summary>
    public GameObject GUIResults;
    /// <summary>
    /// Hidden by GameOver and by Win on the last level, so those results screens offer no
    /// next-level button.
    /// </summary>
    public GameObject GUIButtonNextLevel;
    public CamionManejo camionManejo;
    /// <summary>
    /// Rewritten by Clock on every tick with the remaining seconds.
    /// </summary>
    public GUIText TimerLabel;
    /// <summary>
    /// Task line; Start writes it only for the four recognised dil values.
    /// </summary>
    public GUIText GUITask;
    /// <summary>
    /// Win gives it Stars_3, Stars_2 or Stars_1 from Resources; a missing asset or one that is not
    /// a Texture leaves it null through the as-cast.
    /// </summary>
    public GUITexture starsResult;
    /// <summary>
    /// Set by Win to a rating phrase, then replaced by the completion message on the last level;
    /// GameOver sets it to its reason text.
    /// </summary>
    public GUIText resultLabel;
    [System.NonSerialized]
    public static bool gameEnded;
    [System.NonSerialized]
    public static int nextLevel;
    /// <summary>
    /// Remaining seconds. It counts down from this inspector value, 30 unless changed, and Win
    /// compares it against the star thresholds.
    /// </summary>
    public int time = 30;
    /// <summary>
    /// Minimum remaining seconds for three stars. It is checked before timeFor2Stars. If it is the
    /// lower of the two, any time that reaches timeFor2Stars already earns three stars, and two
    /// stars can never be given.
    /// </summary>
    public int timeFor3Stars;
    /// <summary>
    /// Minimum remaining seconds for two stars; a win with less time left than this saves one star.
    /// </summary>
    public int timeFor2Stars;
    /// <summary>
    /// Copied into requireTrailerToWin by Start, where it also picks which task text is shown.
    /// </summary>
    public bool romorkgereklimi;
   /// <summary>
   /// Update sets it on Escape and the NO button clears it; while it is true, OnGUI draws the
   /// leave-level box.
   /// </summary>
   public bool karar;
    public virtual void Start()
    {
       
        // The first Clock tick comes one second after Start, and ticks repeat each second until
        // StopClock cancels them.
        InvokeRepeating("Clock", 1, 1);
        // Reset here because the static value survives from the previous scene's Win or GameOver.
        gameEnded = false;
        requireTrailerToWin = romorkgereklimi;
     
        // An unset or unrecognised dil value matches no branch below, so GUITask keeps the text it
        // was given in the scene.
        string dil  = PlayerPrefs.GetString("dil");
        // The trailer flag decides which task is shown; the language only picks its wording.
        if (requireTrailerToWin == false)
        {
            if (dil == "eng")
            {
                GUITask.text = "Task: Park in the parking zone";
            }
            else if (dil == "tr")
            {
                GUITask.text = "Gorev: Park alanina park etmek";
            }
            else if (dil == "ru")
            {
                GUITask.text = "Задача: Парк в зоне парковки";
            }
            else if (dil == "alman")
            {
                GUITask.text = "Aufgabe: Park in der Parkzone";
            }
        }
        else
        {
            if (dil == "eng")
            {
                GUITask.text = "Task: Attach the trailer";
            }
            else if (dil == "tr")
            {
                GUITask.text = "Gorev: Romork'u baglamak";
            }
            else if (dil == "ru")
            {
                GUITask.text = "Задача: Прикрепите трейлер";
            }
            else if (dil == "alman")
            {
                GUITask.text = "Aufgabe: Bringen Sie den Trailer";
            }
        }

    }
    /// <summary>
    /// Ends the level as a success. It saves the star rating under a PlayerPrefs string key first,
    /// then either unlocks the next level or shows the completion message.
    /// </summary>
    public  virtual void Win()
    {
       
        // Stopped first so that a later Clock tick cannot reach zero and call GameOver on top of
        // the results screen.
        this.StopClock();
        GUIGameControls.SetActive(false);
        GUIResults.SetActive(true);
        // Throws if the scene name has no '_' or its second part is not an integer. Nothing after
        // this line then runs, although the clock is already stopped and the results panel is
        // already shown.
        int levelNumber= int.Parse(LevelId(Application.loadedLevelName));
        // Example: a scene name with 7 after its first underscore gives levelNumber 7 and
        // nextLevel 8.
        nextLevel =   levelNumber + 1;
        gameEnded = true;
        // Tiers are checked from best down, and the first threshold met wins. With timeFor3Stars
        // 20 and timeFor2Stars 10, a win with 22 seconds left gives three stars, 15 gives two and
        // 5 gives one.
        if(time >= timeFor3Stars)
        {
            // tempLevel k writes the key level(k+1)star, so level 7 (tempLevel 6) writes
            // level7star. Level numbers outside 1 to 25 save no rating. Each win overwrites the
            // stored value, even with a lower rating.
            int tempLevel = levelNumber  - 1;
            if (tempLevel == 0)
            {
                PlayerPrefs.SetString("level1star" ,  "3");
                    
            }
             if (tempLevel == 1)
            {
               PlayerPrefs.SetString("level2star" ,  "3");
                    
            }
            
             if (tempLevel == 2)
            {
                PlayerPrefs.SetString("level3star" ,  "3");
                    
            }
            
             if (tempLevel == 3)
            {
                 PlayerPrefs.SetString("level4star" ,  "3");
                    
            }
            
             if (tempLevel == 4)
            {
                PlayerPrefs.SetString("level5star" ,  "3");
                    
            }
            
             if (tempLevel == 5)
            {
                 PlayerPrefs.SetString("level6star" ,  "3");
                    
            }
            
             if (tempLevel == 6)
            {
                  PlayerPrefs.SetString("level7star" ,  "3");
                    
            }
            
             if (tempLevel == 7)
            {
                 PlayerPrefs.SetString("level8star" ,  "3");
                    
            }
            
             if (tempLevel == 8)
            {
                PlayerPrefs.SetString("level9star" ,  "3");
                    
            }
            
             if (tempLevel == 9)
            {
                PlayerPrefs.SetString("level10star" ,  "3");
                    
            }
            
             if (tempLevel == 10)
            {
                 PlayerPrefs.SetString("level11star" ,  "3");
                    
            }
            
             if (tempLevel == 11)
            {
                PlayerPrefs.SetString("level12star" ,  "3");
                    
            }
            
             if (tempLevel == 12)
            {
                PlayerPrefs.SetString("level13star" ,  "3");    
                    
            }
            
             if (tempLevel == 13)
            {
                  PlayerPrefs.SetString("level14star" ,  "3");
                    
            }
            
             if (tempLevel == 14)
            {
                 PlayerPrefs.SetString("level15star" ,  "3");
                    
            }
            
             if (tempLevel == 15)
            {
                 PlayerPrefs.SetString("level16star" ,  "3");
                    
            }
            
             if (tempLevel == 16)
            {
                PlayerPrefs.SetString("level17star" ,  "3");
                    
            }
            
             if (tempLevel == 17)
            {
               PlayerPrefs.SetString("level18star" ,  "3");
                    
            }
            
             if (tempLevel == 18)
            {
                PlayerPrefs.SetString("level19star" ,  "3");
                    
            }
            
             if (tempLevel == 19)
            {
                PlayerPrefs.SetString("level20star" ,  "3");
                    
            }
            
             if (tempLevel == 20)
            {
                 PlayerPrefs.SetString("level21star" ,  "3");
                    
            }
            
             if (tempLevel == 21)
            {
                PlayerPrefs.SetString("level22star" ,  "3");
                    
            }
            
             if (tempLevel == 22)
            {
                 PlayerPrefs.SetString("level23star" ,  "3");
                    
            }
            
             if (tempLevel == 23)
            {
                PlayerPrefs.SetString("level24star" ,  "3");
                    
            }
            
             if (tempLevel == 24)
            {
                PlayerPrefs.SetString("level25star" ,  "3");
                    
            }
           
            // The image and phrase are set after the save; any other dil value leaves
            // resultLabel's text unchanged.
            starsResult.texture = Resources.Load("Stars_3") as Texture;
            string dil  = PlayerPrefs.GetString("dil");
            if (dil == "eng")
            {
                resultLabel.text = "Excellent!";
            }
            else if (dil == "tr")
            {
                resultLabel.text = "Mukemmel!";
            }
            else if (dil == "ru")
            {
                resultLabel.text = "отлично!";
            }
            else if (dil == "alman")
            {
                resultLabel.text = "ausgezeichnet!";
            }
            
        }
        else if(time >= timeFor2Stars)
        {
            
            // Same key scheme as the three-star branch, storing "2" instead.
            int tempLevel = levelNumber - 1;
          
            if (tempLevel == 0)
            {
                PlayerPrefs.SetString("level1star" ,  "2");
                    
            }
             if (tempLevel == 1)
            {
                PlayerPrefs.SetString("level2star" ,  "2");
                    
            }
            
             if (tempLevel == 2)
            {
                PlayerPrefs.SetString("level3star" ,  "2");
                    
            }
            
             if (tempLevel == 3)
            {
                PlayerPrefs.SetString("level4star" ,  "2");
                    
            }
            
             if (tempLevel == 4)
            {
                PlayerPrefs.SetString("level5star" ,  "2");
                    
            }
            
             if (tempLevel == 5)
            {
                PlayerPrefs.SetString("level6star" ,  "2");
                    
            }
            
             if (tempLevel == 6)
            {
                PlayerPrefs.SetString("level7star" ,  "2");
                    
            }
            
             if (tempLevel == 7)
            {
                 PlayerPrefs.SetString("level8star" ,  "2");
                    
            }
            
             if (tempLevel == 8)
            {
                 PlayerPrefs.SetString("level9star" ,  "2");
                    
            }
            
             if (tempLevel == 9)
            {
                 PlayerPrefs.SetString("level10star" ,  "2");
                    
            }
            
             if (tempLevel == 10)
            {
                PlayerPrefs.SetString("level11star" ,  "2");
                    
            }
            
             if (tempLevel == 11)
            {
                 PlayerPrefs.SetString("level12star" ,  "2");
                    
            }
            
             if (tempLevel == 12)
            {
                 PlayerPrefs.SetString("level13star" ,  "2");
                    
            }
            
             if (tempLevel == 13)
            {
                PlayerPrefs.SetString("level14star" ,  "2");
                    
            }
            
             if (tempLevel == 14)
            {
                PlayerPrefs.SetString("level15star" ,  "2");
                    
            }
            
             if (tempLevel == 15)
            {
                PlayerPrefs.SetString("level16star" ,  "2");
                    
            }
            
             if (tempLevel == 16)
            {
                PlayerPrefs.SetString("level17star" ,  "2");
                    
            }
            
             if (tempLevel == 17)
            {
                PlayerPrefs.SetString("level18star" ,  "2");
                    
            }
            
             if (tempLevel == 18)
            {
                PlayerPrefs.SetString("level19star" ,  "2");
                    
            }
            
             if (tempLevel == 19)
            {
                 PlayerPrefs.SetString("level20star" ,  "2");
                    
            }
            
             if (tempLevel == 20)
            {
                 PlayerPrefs.SetString("level21star" ,  "2");
                    
            }
            
             if (tempLevel == 21)
            {
                PlayerPrefs.SetString("level22star" ,  "2");
                    
            }
            
             if (tempLevel == 22)
            {
                PlayerPrefs.SetString("level23star" ,  "2");
                    
            }
            
             if (tempLevel == 23)
            {
                PlayerPrefs.SetString("level24star" ,  "2");
                    
            }
            
             if (tempLevel == 24)
            {
                PlayerPrefs.SetString("level25star" ,  "2");
                    
            }
            

            // Resources.Load looks the name up in a Resources folder; a failed lookup leaves
            // starsResult without a texture.
            starsResult.texture = Resources.Load("Stars_2") as Texture;
            string dil  = PlayerPrefs.GetString("dil");
            if (dil == "eng")
            {
                resultLabel.text = "Good job!";
            }
            else if (dil == "tr")
            {
                resultLabel.text = "Guzel! Fena degil";
            }
            else if (dil == "ru")
            {
                resultLabel.text = "Хорошая работа!";
            }
            else if (dil == "alman")
            {
                resultLabel.text = "Good job!";
            }
        }
        else
        {
            // Any win below timeFor2Stars still saves "1", so a completed level never stores zero
            // stars.
            int tempLevel  = levelNumber - 1;
            if(tempLevel==0)
            {
                PlayerPrefs.SetString("level1star" ,  "1");
            }
            if(tempLevel==1)
            {
                PlayerPrefs.SetString("level2star" ,  "1");
            }
             if(tempLevel==2)
            {
                PlayerPrefs.SetString("level3star" ,  "1");
            }
             if(tempLevel==3)
            {
                PlayerPrefs.SetString("level4star" ,  "1");
            }
             if(tempLevel==4)
            {
                PlayerPrefs.SetString("level5star" ,  "1");
            }
            if(tempLevel==5)
            {
                PlayerPrefs.SetString("level6star" ,  "1");
            }
            if(tempLevel==6)
            {
                PlayerPrefs.SetString("level7star" ,  "1");
            }
            if(tempLevel==7)
            {
                PlayerPrefs.SetString("level8star" ,  "1");
            }
            if(tempLevel==8)
            {
                PlayerPrefs.SetString("level9star" ,  "1");
            }
            if(tempLevel==9)
            {
                PlayerPrefs.SetString("level10star" ,  "1");
            }
            if(tempLevel==10)
            {
                PlayerPrefs.SetString("level11star" ,  "1");
            }
            if(tempLevel==11)
            {
                PlayerPrefs.SetString("level12star" ,  "1");
            }
            if(tempLevel==12)
            {
                PlayerPrefs.SetString("level13star" ,  "1");    
            }
            if(tempLevel==13)
            {
                PlayerPrefs.SetString("level14star" ,  "1");     
            }
            if(tempLevel==14)
            {
                PlayerPrefs.SetString("level15star" ,  "1");     
            }
             if(tempLevel==15)
            {
                PlayerPrefs.SetString("level16star" ,  "1");
            }
             if(tempLevel==16)
            {
                PlayerPrefs.SetString("level17star" ,  "1");
            }
             if(tempLevel==17)
            {
                PlayerPrefs.SetString("level18star" ,  "1");
            }
             if(tempLevel==18)
            {
                PlayerPrefs.SetString("level19star" ,  "1");
            }
             if(tempLevel==19)
            {
                PlayerPrefs.SetString("level20star" ,  "1");
            }
             if(tempLevel==20)
            {
                PlayerPrefs.SetString("level21star" ,  "1");
            }
            if(tempLevel==21)
            {
                PlayerPrefs.SetString("level22star" ,  "1");
            }
            if(tempLevel==22)
            {
                PlayerPrefs.SetString("level23star" ,  "1");
            }
             if(tempLevel==23)
            {
                PlayerPrefs.SetString("level24star" ,  "1");
            }
             if(tempLevel==24)
            {
                PlayerPrefs.SetString("level25star" ,  "1");
            }

            // Loaded and shown in the same way as the two higher tiers.
            starsResult.texture = Resources.Load("Stars_1") as Texture;
            string dil  = PlayerPrefs.GetString("dil");
            if (dil == "eng")
            {
                resultLabel.text = "Could be better...";
            }
            else if (dil == "tr")
            {
                resultLabel.text = "Daha iyisini yapabilirsiniz...";
            }
            else if (dil == "ru")
            {
                resultLabel.text = "Могло быть лучше ..";
            }
            else if (dil == "alman")
            {
                resultLabel.text = "Konnte besser sein ...";
            }
        }
        
        // nextLevel - 1 is the finished level number, so this branch runs when that number equals
        // GameManager.totalLevels. Its message replaces the rating phrase written above, while the
        // star image stays.
        if ((nextLevel - 1) == GameManager.totalLevels) {
            string dil  = PlayerPrefs.GetString("dil");
            if (dil == "eng")
            {
                resultLabel.text = "Congratulations! You've unlocked all levels";
            }
            else if (dil == "tr")
            {
                resultLabel.text = "Tebrikler! Tum leveleri bitirdiniz.";
            }
            else if (dil == "ru")
            {
                resultLabel.text = "Поздравляем! Вы открыли все уровни";
            }
            else if (dil == "alman")
            {
                resultLabel.text = "Gratulation!Sie haben alle Ebenen freigeschaltet";
            }
            
            // No unlock key is written in this branch, and hiding the button leaves no next level
            // to start from the results screen.
            GUIButtonNextLevel.SetActive(false);
            Debug.Log(0);
        }
        else {
            // Here tempLevel equals levelNumber, and tempLevel k unlocks the key level(k+1), so
            // finishing level 7 writes level8 = "unlocked". Only tempLevel 0 to 24 is handled, so
            // a level number above 24 unlocks nothing.
            int tempLevel = nextLevel - 1;
            if (tempLevel == 0)
            {
                PlayerPrefs.SetString("level1" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 1)
            {
                PlayerPrefs.SetString("level2" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 2)
            {
                PlayerPrefs.SetString("level3" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 3)
            {
                PlayerPrefs.SetString("level4" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 4)
            {
                PlayerPrefs.SetString("level5" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 5)
            {
                PlayerPrefs.SetString("level6" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 6)
            {
                PlayerPrefs.SetString("level7" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 7)
            {
                 PlayerPrefs.SetString("level8" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 8)
            {
                    PlayerPrefs.SetString("level9" ,  "unlocked");
                 Debug.Log(tempLevel);
            }
            if (tempLevel == 9)
            {
			 PlayerPrefs.SetString("level10" ,  "unlocked");
                Debug.Log(tempLevel);
            }
			 if (tempLevel == 10)
            {
                 PlayerPrefs.SetString("level11" ,  "unlocked");
                Debug.Log(tempLevel);
            }
			 if (tempLevel == 11)
            {
                 PlayerPrefs.SetString("level12" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 12)
            {
                 PlayerPrefs.SetString("level13" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 13)
            {
                 PlayerPrefs.SetString("level14" ,  "unlocked");
                Debug.Log(tempLevel);
            }
			
			if (tempLevel == 14)
            {
                 PlayerPrefs.SetString("level15" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 15)
            {
                 PlayerPrefs.SetString("level16" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 16)
            {
                 PlayerPrefs.SetString("level17" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 17)
            {
                 PlayerPrefs.SetString("level18" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 18)
            {
                 PlayerPrefs.SetString("level19" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 19)
            {
                 PlayerPrefs.SetString("level20" ,  "unlocked");
                Debug.Log(tempLevel);
            }
            if (tempLevel == 20)
            {
                 PlayerPrefs.SetString("level21" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 21)
            {
                PlayerPrefs.SetString("level22" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 22)
            {
               PlayerPrefs.SetString("level23" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 23)
            {
                 PlayerPrefs.SetString("level24" ,  "unlocked");
                Debug.Log(tempLevel);
            }
             if (tempLevel == 24)
            {
                PlayerPrefs.SetString("level25" ,  "unlocked");
                Debug.Log(tempLevel);
            }
     }
}
    /// <summary>
    /// Immediate-mode GUI, which Unity may call several times per frame. It draws the leave-level
    /// box only while karar is true. The clock and the rest of the game keep running while the box
    /// is on screen.
    /// </summary>
    public virtual void  OnGUI (){
  
    
   if (this.karar == true) {
  
   
   GUI.color = Color.white;
 
		// Sizes scale with the screen. At 1920 by 1080 the box starts at x = 960 - 266.7 = 693.3
		// and y = 540 - 245.5 = 294.5, and it is 640 wide by 469.6 tall. The same rectangle is
		// drawn four times, with text only on the last.
		GUI.Box (new Rect (Screen.width /2f - Screen.width/7.2f, Screen.height/2 - Screen.height / 4.4f ,Screen.width/3f ,Screen.height/2.3f), string.Empty);
		 GUI.Box (new Rect (Screen.width /2f - Screen.width/7.2f, Screen.height/2 - Screen.height / 4.4f ,Screen.width/3f ,Screen.height/2.3f), string.Empty);
    GUI.Box (new Rect (Screen.width /2f - Screen.width/7.2f, Screen.height/2 - Screen.height / 4.4f ,Screen.width / 3f,Screen.height/2.3f), string.Empty);
		GUI.Box (new Rect (Screen.width /2f - Screen.width/7.2f, Screen.height/2 - Screen.height / 4.4f , Screen.width / 3f,Screen.height/2.3f ), "\nARE YOU SURE YOU WANT TO\n MAIN MENU ?");
              GUI.color = Color.white;
  // Screen.width/9 and Screen.height/12 are integer divisions. At 1920 by 1080, YES sits at x =
  // 960 - 213 = 747 and y = 540 - 90 = 450, sized 540.8 by 136.7. GUI.Button returns true on the
  // OnGUI pass that handles the click.
  if (GUI.Button(new Rect( Screen.width /2f - Screen.width/9,Screen.height/2 - Screen.height/12 ,Screen.width/3.55f ,Screen.height/7.9f  ), "YES")){
  
    // Leaving this way does not stop the clock or set gameEnded; those values are reset only when
    // the next LevelManager runs Start. The scene name must match a scene in the build settings.
    Application.LoadLevel("anasayfa");
  }

  // Same x and size as YES. Its y uses the integer division Screen.height/17, so at a height of
  // 1080 it is 540 + 63 = 603, just below YES.
  if (GUI.Button(new Rect( Screen.width /2f - Screen.width/9,Screen.height/2 + Screen.height/17 ,Screen.width/3.55f  ,Screen.height/7.9f  ), "NO")) {
  
    // Clears the flag so the box disappears on the next OnGUI pass; while Escape is still held,
    // Update sets it again every frame.
    this.karar = false;

 }
       }
      
           
        
	}
	
    /// <summary>
    /// Input.GetKey is true on every frame the key is held, not only on the press; setting karar
    /// again while it is already true changes nothing.
    /// </summary>
    public  virtual void Update()
    {
       
	   if (Input.GetKey(KeyCode.Escape))
	   {
	      
	   karar = true;
	   
	   
	   }
	   
	   
    }

    /// <summary>
    /// Ends the level without a rating: no star or unlock key is written and nextLevel keeps its
    /// old value. It does not cancel Clock itself; the timeout path in Clock stops the clock before
    /// calling here.
    /// </summary>
    public virtual void GameOver(string reason)
    {
        // The text is shown as given, with no language lookup, so the timeout reason appears as
        // the English "Time Out!" whatever dil holds.
        resultLabel.text = reason;
        GUIGameControls.SetActive(false);
        GUIResults.SetActive(true);
        // A lost level therefore offers no next-level button on the results screen.
        GUIButtonNextLevel.SetActive(false);
        gameEnded = true;
    }

    /// <summary>
    /// Called once per second by InvokeRepeating. Example: starting from 30, the label reads 29
    /// after the first second, and the thirtieth tick brings time to 0 and ends the level.
    /// </summary>
    public virtual void Clock()
    {
        time--;
        TimerLabel.text = time.ToString();
        // Using <= rather than == means a time that starts at 0 or below still ends the level on
        // the first tick, which leaves it at -1.
        if (time <= 0)
        {
            // Cancelled before GameOver so that no further ticks run once the results appear.
            StopClock();
            GameOver("Time Out!");
        }
    }
    /// <summary>
    /// Schedules Clock the same way Start does, with the first tick one second after the call; it
    /// resumes counting from the current time value, which is not reset.
    /// </summary>
    public virtual void StartClock()
    {
        InvokeRepeating("Clock", 1, 1);
    }
    /// <summary>
    /// CancelInvoke by name removes every pending Clock call scheduled on this component.
    /// </summary>
    public virtual void StopClock()
    {
        CancelInvoke("Clock");
    }
    /// <summary>
    /// Returns the text between the first and second '_' of the name, so "a_12_b" and "a_12" both
    /// give "12". A name with no '_' throws IndexOutOfRangeException. Win parses the result with
    /// int.Parse.
    /// </summary>
    public virtual string LevelId(string name)
    {
        var split = name.Split('_');
        return split[1];
    }
}
