/*
 * Runs a timed level with a 190 second countdown that stops while Score.isPausee is set, and with
 * a win once the static enemyLength reaches 24. Update lowers the clock and splits it into
 * minutes, seconds and hundredths. OnGUI uses those values, together with the static and inspector
 * flags, to draw the clock, the objective text and the win, lose or objective panel. Results go to
 * other scripts through the static outcome flags, and through PlayerPrefs writes when the level is
 * completed or the next scene is chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClass6 : MonoBehaviour {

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
	public static bool MissionComplete_bool =false;
	public static bool GameOver_bool =false; 
	
	private bool show=true;
	
	
	/// <summary>
	/// Static state outlives a scene reload, so the enemy count, outcome flags and clock are
	/// restored here each time the level starts.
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
		myTimer = 190f;
		MissionComplete_bool = false;
		GameOver_bool =false;
		
		
	}
	
	void Update(){
		// Each frame the count equals 24 queues another lateaye, so next turns true 2 seconds
		// after the target is first reached.
		if(enemyLength==24){
			Invoke("lateaye",2);}
		
		if (Score .isPausee == false ){
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		// For example, myTimer 190.5 gives (int)190.5 = 190, so 3 minutes, 10 seconds and
		// 19050%100 = 50 hundredths.
		minutes = (int)myTimer/60;
		seconds = (int)myTimer%60;
		fraction = (int)(myTimer*100)%100;
		
		
		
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
		
		// Every GUI pass while min or show is set queues abc again. The first call, about 3
		// seconds later, clears both flags and cancels the pending ones.
		if(min)
		{GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*20,Screen.height*20),"4 Seconds Added",guiSkin.customStyles[15]);
			Invoke("abc",3);}
		
		if (show){GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 24 Ducks",guiSkin.customStyles[16]);
			Invoke("abc",3);}
		
		
		GUI.DrawTexture(new Rect(Screen.width * 0.02f,Screen.height*0.02f,Screen.width *0.3f,Screen.height *0.15f),time);
		
		
		if (next){
			
			// OnGUI repeats this branch many times per second, and LevelClear lets level_ads be
			// written only on the first pass.
			if (LevelClear){
				PlayerPrefs.SetInt("level_ads",1);
				LevelClear=false;
			}
			
			PlayerPrefs.SetInt ("Level4Completed",1);
			MissionComplete_bool = true;
			
			// Holding the clock at 1 keeps the time-out test below false while the completion
			// panel is shown.
			myTimer = 1f;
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
		
		// Time-out counts as a loss only while Status5.died is not 12. The clock is clamped to
		// zero so the display does not go negative.
		if(myTimer <=0 && Status5.died != 12)
		{	myTimer = 0.0f;
			
			// In this level the flag is only cleared, and no PlayerPrefs key is written.
			if (Death_Ad){
				Death_Ad=false;
			}
			
			GameOver_bool=true;
			Score.haha = false;
			
			cam.SetActive(true);
			player.SetActive(false);	
			
			GUI.DrawTexture(new Rect(Screen.width *0.34f,Screen.height*0.1f,Screen.width *0.4f,Screen.height *0.8f),levelfail);
			
			if (GUI.Button(new Rect(Screen.width *0.40f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10])) {
				// This tells scripts in the reloaded scene that it came from a restart. This
				// class's Start sets it back to false.
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			} 
			
			if (GUI.Button(new Rect(Screen.width *0.40f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			} 
			
		}
		
		
		// When this overlay is enabled, it clears next and pins the clock at 1, so the time-out
		// branch does not fire while it is shown.
		if(level_second){
			
			next = false;
			next = false;
			myTimer = 1f;
			
			
			GUI.DrawTexture(new Rect(Screen.width *0.31f,Screen.height*0.05f,Screen.width *0.42f,Screen.height *0.9f),objective_level2);
			GUI.DrawTexture(new Rect(Screen.width *0.33f,Screen.height*0.4f,Screen.width *0.3f,Screen.height *0.04f),objective2);
			
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.60f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[1])) {
				Status5.died=0;
				Invoke ("load",2);
			} 
			if (GUI.Button(new Rect(Screen.width *0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			} 
		}
		
		
		
		if(isInMyTimer){
			// The clock label is drawn only after Update has filled in the parts. A value of 3, 10
			// and 50 formats as 03:10:50.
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
	/// Saves level-select value 5, shows the loading spinner, then advances to the scene with the
	/// next build index.
	/// </summary>
	void load(){
		PlayerPrefs.SetInt("LevelSel5",5 );
		Load();
		Application.LoadLevel (Application.loadedLevel +1);					
	}
	void lateaye(){
		next=true;
	}
	
	
	/// <summary>
	/// Shows the large handheld activity indicator while the next scene loads.
	/// </summary>
	void Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
	
}
