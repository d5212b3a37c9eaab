/*
 * Runs a 50-second level countdown and draws the level's result screens with immediate-mode GUI.
 * Update lowers the static myTimer each frame unless Score.isPausee is set, and splits it into
 * minutes, seconds and hundredths. When enemyLength reaches 3, lateaye runs two seconds later and
 * sets next. OnGUI then checks three panels in order: the win panel (next), the fail panel (time
 * out) and the objective panel (level_second), whose first button schedules load to open the
 * following scene. Static state lives across scene loads, so Start resets it before play.
 */
using UnityEngine;

public class TimerClass2 : MonoBehaviour {
	public static bool levelRestart = false;
	public static bool LevelClear=true;
	public static bool Death_Ad=true;
	public GameObject player;
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	
	private bool isInMyTimer;
	
	public bool indication;
	public bool startnow;
	
	public static int enemyLength;
	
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
	public  Texture objective_level2;
	public Texture objective2;

	
	public bool next = false;
	public static bool MissionComplete_bool = false;
	public  static bool GameOver_bool = false;
	
	// Use this for initialization
	void Start () 
	{		

		// The static fields survive a scene load, so Start clears them; otherwise the enemy count
		// or the result flags from the last play would carry into this one.
		levelRestart = false;

		enemyLength=0;


		next=false;
		// The gameplay player and the panel camera are swapped back here, and every result panel
		// swaps them the other way.
		player.SetActive(true);
		cam.SetActive(false);
		
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 50;
		MissionComplete_bool=false;
		GameOver_bool=false;

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Every frame with enemyLength at 3 queues another lateaye call two seconds out, so
		// several can be pending; once the objective screen is up they leave next unset, or the
		// win screen's Next button would take the taps on Play, which lies in the same place.
		if (enemyLength == 3)
				{

					Invoke ("lateaye",2);
			print("ayayaaaaaaaaaaaaaa");
				}

		// The countdown only advances while Score.isPausee is false, but the display fields below
		// are recomputed every frame regardless.
		if(!Score.isPausee)
		myTimer -= Time.deltaTime;
			
		isInMyTimer = true;
		// The cast binds to myTimer before dividing, so these are integer operations: at 50.25
		// seconds, minutes is 0, seconds is 50 and fraction is 5025 % 100 = 25.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)( myTimer * 100 ) % 100;	
		
	}
	
	void dead()
	{
	}
	void delay()
	{
		
		achieved = true;
	}
	
	void timestart()
	{
		indication = false;
		startnow = true;
	}


	



	
	void OnGUI()
	{
		
		GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.04f,Screen.width*0.3f,Screen.height*0.06f),time);

		if(next == true)
		{
			// These writes repeat on every OnGUI call while the win panel is up, not just once.
			PlayerPrefs.SetInt ("Level3Completed",1);
			MissionComplete_bool=true;
			// Pinning the timer at 1 keeps it above zero, so the fail branch below stays closed
			// while the win panel shows; each GUI pass undoes Update's decrement.
			myTimer=1;
			cam.SetActive(true);
		player.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f), missioncomplete);
		GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,  Screen.width*0.3f, Screen.height*0.13f), missioncomplete1);
			// The buttons carry no text; their look comes from the skin's custom style at the
			// given index.
			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11]) )
		{
				level_second = true;
		}

		if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
		{
			Application.LoadLevel(0);
			}

		}
		
		// The fail panel opens once the countdown runs out, except while Status5.died equals 4.
		if(myTimer <= 0 && Status5.died!=4 )
		{
			Score.haha=false;
			PlayerPrefs.SetInt ("GameOver",0);
			GameOver_bool=true;
			// Clamping at 0 keeps this condition true on later passes, so the panel stays up and
			// the clock reads 00:00:00.
			myTimer=0;
			cam.SetActive(true);
		player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f), levelfail);

			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,  Screen.width*0.3f, Screen.height*0.1f), levelfail1);
			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]) )
		{
				// levelRestart is raised just before the reload, and the reloaded scene's Start
				// sets it back to false.
				levelRestart = true;
			Application.LoadLevel (Application.loadedLevel);
		}

		if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
		{
			Application.LoadLevel(0);
			}
				
		}
		// Nothing here clears level_second, so once it is set this panel stays for the rest of the
		// scene, clearing next and holding the timer at 1 on every call.
		if(level_second == true)
		{
			next=false;
			myTimer=1;
			
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f,Screen.height*0.4f,  Screen.width*0.3f, Screen.height*0.04f), objective2);
			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[1]) )
		{
			Status5.died = 0;
			Invoke("load",2);
			}

			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
		{
			Application.LoadLevel(0);
			
			}
			
		}
		
		// isInMyTimer turns true in Update, so the clock is skipped until Update has run once;
		// being drawn last, it sits over any panel.
		if(isInMyTimer)
		{	
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label(new Rect(Screen.width*0.25f, Screen.height*0.045f,Screen.width*3,Screen.height*3), textTime, guiSkin.customStyles[15]);
		}
		
	}

	void load()
	{
			// Records LevelSel3, starts the device activity indicator, then opens the scene after
			// this one in build order.
			PlayerPrefs.SetInt("LevelSel3",3);

		Load ();
		Application.LoadLevel(Application.loadedLevel+1);
		}


	void lateaye()
	{

		
		next = !level_second;
		
		}

		void Load(){
		// Shows the large handheld activity indicator during the scene load that follows.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

}
