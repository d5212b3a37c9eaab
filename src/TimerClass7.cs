/*
 * Runs a timed level that counts down from 220 seconds, stops counting while Score.isPausee is
 * set, and treats 30 in the static enemyLength as a win. Update moves the clock and breaks it into
 * display parts. OnGUI checks the win, time-out and objective conditions in that order on every
 * GUI pass, and draws the matching panel with its buttons. The outcome reaches other scripts
 * through the static MissionComplete_bool, GameOver_bool and levelRestart flags and through
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClass7 : MonoBehaviour {

	public GameObject player;
	public static int enemyLength;
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver = false;
	public string textTime;
	
	private bool LevelClear =true;
	private bool Death_Ad =true;
	
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer = false;
	public bool indication = false;
	public bool startnow = false;
	
	public static int died;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	
	
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	
	public GameObject cam;
	
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	
	public bool next = false;
	public static bool min =false;
	public int i = 0;
	
	public static bool levelRestart = false;
	
	//								MISSION/GAME OVER BOOLS
	public static bool MissionComplete_bool=false;
	public static bool GameOver_bool=false; 
	
	private bool show=true;
	
	
	/// <summary>
	/// Statics are not reset by a scene load, so this restores the count, the outcome flags and the
	/// 220 second clock each time the level begins.
	/// </summary>
	void Start(){
		levelRestart = false;
		enemyLength = 0;
		next = false;
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 220f;
		MissionComplete_bool = false;
		GameOver_bool =false;
		
		
	}
	
	void Update(){
		// As long as the count reads 30, each frame schedules lateaye once more, and the first
		// call sets next after 2 seconds.
		if(enemyLength==30){
			Invoke("lateaye",2);}
		
		if (Score .isPausee == false ){
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		// Casting before dividing uses the whole seconds. For 219.84 that is 219/60 = 3 minutes,
		// 219%60 = 39 seconds and 21984%100 = 84 hundredths.
		minutes = (int)myTimer/60;
		seconds = (int)myTimer%60;
		fraction = (int)(myTimer*100)%100;
		
		
		
		// While z is held, every frame saves a double-resolution screenshot under the next number
		// in i.
		if (Input.GetKey("z"))
		{Application.CaptureScreenshot("ScreenShot"+i+".png", 2);
			
			i++;
		}
		
	}
	
	void dead(){
		
	}
	
	
	void delay(){
		achieved = true;
	}
	void timestart(){
		indication = false;
		startnow =true;
		
	}
	
	void OnGUI(){
		
		// Each GUI pass with a flag set queues another abc. The first one to run, after about 3
		// seconds, hides both labels and cancels the rest.
		if(min)
		{GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*20,Screen.height*20)," 2 Seconds Added",guiSkin.customStyles[15]);
		Invoke("abc",3);}
		
		if (show){GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 30 Ducks",guiSkin.customStyles[16]);
			Invoke("abc",3);}
		
		
		GUI.DrawTexture(new Rect(Screen.width * 0.02f,Screen.height*0.02f,Screen.width *0.3f,Screen.height *0.15f),time);
		
		
		if (next){
		
					// In this level the flag is only cleared, and no PlayerPrefs key is written on
					// completion.
					if (LevelClear){
						LevelClear=false;
			}
			
			// The clock is held at 1 on every pass, so the loss condition below stays false while
			// the completion panel is shown.
			myTimer = 1f;
			PlayerPrefs.SetInt ("Level5Completed",1);
			MissionComplete_bool = true;
			
			cam.SetActive(true);
			player.SetActive(false);
			
			
			GUI.DrawTexture(new Rect(Screen.width *0.34f,Screen.height*0.1f,Screen.width *0.4f,Screen.height *0.8f),missioncomplete);
			
			if (GUI.Button(new Rect(Screen.width *0.39f,Screen.height*0.50f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11])) {
				Status5.died = 0;
				Invoke ("load",2);
			} 	
			
			if (GUI.Button(new Rect(Screen.width *0.39f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			} 
		}
		
		// A loss needs the clock at or below zero and Status5.died different from 14. Death_Ad
		// keeps the unity_ads write to the first pass.
		if(myTimer <=0 && Status5.died != 14)
		{	
			if (Death_Ad){
				PlayerPrefs.SetInt("unity_ads",1);
				Death_Ad=false;
			}
			myTimer = 0.0f;
			GameOver_bool=true;
			Score.haha = false;
			
			cam.SetActive(true);
			player.SetActive(false);	
			
			// The lose screen here layers levelfail1 over a taller levelfail frame, and its
			// buttons sit lower than the win panel's.
			GUI.DrawTexture(new Rect(Screen.width *0.31f,Screen.height*0.05f,Screen.width *0.42f,Screen.height *0.9f),levelfail);
			
			GUI.DrawTexture(new Rect(Screen.width *0.34f,Screen.height*0.37f,Screen.width *0.3f,Screen.height *0.1f),levelfail1);
			
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.60f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10])) {
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			} 
			
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			} 
			
		}
		
		
		// This overlay drops next and pins the clock at 1 so the countdown cannot expire, then
		// offers the fail panel's restart and menu buttons.
		if(level_second){
			
			next = false;
			next = false;
			myTimer = 1f;
			
			GUI.DrawTexture(new Rect(Screen.width *0.34f,Screen.height*0.1f,Screen.width *0.4f,Screen.height *0.8f),levelfail);
			
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10])) {
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			} 
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			} 
		}
		
		
		
		// The label waits for the first Update to set isInMyTimer. A value of 3, 39 and 84
		// displays as 03:39:84.
		if(isInMyTimer){
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes,seconds,fraction);
			GUI.Label (new Rect (Screen.width * 0.15f, Screen.height *0.07f, Screen.width *3f, Screen.height*3f), textTime,guiSkin.customStyles[15]);
			
		}
		
		
		
		
	}
	void abc(){
		
		min=false;
		show=false;
		CancelInvoke("abc");
	}
	
	/// <summary>
	/// Saves level-select value 6, starts the loading spinner, and loads the following build index.
	/// </summary>
	void load(){
		PlayerPrefs.SetInt("LevelSel6",6);
		Load();
		Application.LoadLevel (Application.loadedLevel +1);					
	}
	void lateaye(){
		next=true;
	}
	

	
	
	/// <summary>
	/// Starts the large native activity indicator, which stays up while the next scene loads.
	/// </summary>
	void Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
	
}
