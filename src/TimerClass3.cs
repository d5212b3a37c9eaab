/*
 * Counts down a per-scene time limit and ends the level when a per-scene kill target is met or the
 * time runs out, drawing every panel with immediate-mode GUI. Start and Update pick their values
 * by build index in pairs (2 and 9, 3 and 10, up to 7 and 14), giving limits from 110 to 260
 * seconds and targets from 5 to 35. When enemyLength equals the target, lateaye sets the static
 * next two seconds later. OnGUI then hides the clock and shows the win panel, while a timer at
 * zero shows the fail panel. abc clears the timed banners, and load records progress and opens the
 * next scene.
 */
using UnityEngine;

public class TimerClass3 : MonoBehaviour {
	
	public static bool levelRestart = false;
	public GameObject player;
	public static int enemyLength;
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
	public static bool next;
	 public static bool min;
	 public int i;

	public static bool MissionComplete_bool = false;
	public  static bool GameOver_bool = false;
	bool LevelClearAd=true;
	bool Death_Ad= true;
	bool show=true;
	
	// Use this for initialization
	void Start () 
	{		

		
		
		// Static fields outlive the previous scene, so the counts and result flags are cleared
		// before play.
		levelRestart = false;

		enemyLength=0;

		next=false;
		player.SetActive(true);
		cam.SetActive(false);
		
		minutes = 0;
		seconds = 0;
		fraction = 0;
		
		MissionComplete_bool=false;
		GameOver_bool=false;
		// A build index outside these pairs sets no limit, leaving myTimer at whatever the static
		// field already held; scene 4 or 11, for example, starts at 165 seconds.
		if(Application.loadedLevel==2 || Application.loadedLevel==9)
		{
			myTimer=110;
		}
		if(Application.loadedLevel==3 || Application.loadedLevel==10)
		{
			myTimer=135;
		}
		if(Application.loadedLevel==4 || Application.loadedLevel==11)
		{
			myTimer=165;
		}
		if(Application.loadedLevel==5 || Application.loadedLevel==12)
		{
			myTimer=190;
		}
		if(Application.loadedLevel==6 || Application.loadedLevel==13)
		{
			myTimer=220;
		}
		if(Application.loadedLevel==7 || Application.loadedLevel==14)
		{
			myTimer=260;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Application.loadedLevel==2 || Application.loadedLevel==9)
		{
			// This triggers only while enemyLength equals the target exactly. Each such frame
			// queues another lateaye, and the repeats only set next to true again.
			if (enemyLength == 5)
				{

					Invoke ("lateaye",2);
				}
		}
		if(Application.loadedLevel==3 || Application.loadedLevel==10)
		{
			if (enemyLength == 12)
				{

					Invoke ("lateaye",2);
				}
		}
		if(Application.loadedLevel==4 || Application.loadedLevel==11)
		{
			if (enemyLength == 18)
				{

					Invoke ("lateaye",2);
				}
		}
		if(Application.loadedLevel==5 || Application.loadedLevel==12)
		{
			if (enemyLength == 24)
				{

					Invoke ("lateaye",2);
				}
		}
		if(Application.loadedLevel==6 || Application.loadedLevel==13)
		{
			if (enemyLength == 30)
				{

					Invoke ("lateaye",2);
				}
		}
		if(Application.loadedLevel==7 || Application.loadedLevel==14)
		{
			if (enemyLength == 35)
				{

					Invoke ("lateaye",2);
				}
		}
		// Paused frames freeze the countdown, but the minute, second and hundredth fields are
		// recomputed anyway; at 134.5 seconds they are 134 / 60 = 2, 134 % 60 = 14 and 13450 % 100
		// = 50.
		if(!Score.isPausee)
		myTimer -= Time.deltaTime;
			
		isInMyTimer = true;
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)( myTimer * 100 ) % 100;	

		// While Z is held, a screenshot is saved every frame at twice the screen resolution, named
		// ScreenShot0.png, ScreenShot1.png and so on by the counter i.
		if (Input.GetKey(KeyCode.Z)) 
		{
		Application.CaptureScreenshot("ScreenShot" + i + ".png",2);
            i++;

       
		}
		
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
		// Style 15 is resized on each GUI pass to the current screen width. At 1080 pixels wide
		// that gives font size 36 (integer division), a fixed width of 600 and a fixed height of
		// 360.
		GUI.skin = guiSkin;
		guiSkin.customStyles[15].fontSize=Screen.width/30;					
		guiSkin.customStyles[15].fixedWidth = Screen.width/1.8f;						
		guiSkin.customStyles[15].fixedHeight = Screen.width/3f;
		
		// Each OnGUI call made while a banner flag is set queues another abc. The first one to
		// fire clears both min and show and cancels the rest.
		if(min)
		{
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*20,Screen.height*20),"4 Seconds Added",guiSkin.customStyles[15]);
			Invoke("abc",3);
		}

		if(Application.loadedLevel==2 || Application.loadedLevel==9)
		{
		// The objective banner shows only while show is true, which ends at most three seconds
		// after the first GUI pass.
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 5 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}
		if(Application.loadedLevel==3 || Application.loadedLevel==10)
		{
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 12 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}
		if(Application.loadedLevel==4 || Application.loadedLevel==11)
		{
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 18 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}
		if(Application.loadedLevel==5 || Application.loadedLevel==12)
		{
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 24 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}
		if(Application.loadedLevel==6 || Application.loadedLevel==13)
		{
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 30 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}
		if(Application.loadedLevel==7 || Application.loadedLevel==14)
		{
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 35 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		}

// The clock and its frame are hidden once the level is won or the time has run out.
if(!next && myTimer>0)
{
		
		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f,Screen.width*0.3f,Screen.height*0.15f),time);
		
		if(isInMyTimer)
		{	
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

			
	GUI.Label(new Rect(Screen.width*0.15f, Screen.height*0.07f,Screen.width*3,Screen.height*3), textTime, guiSkin.customStyles[15]);
		}
		}
		if(next)
		{

				// The flag limits the level_ads write to once per scene, although the win panel is
				// redrawn on every GUI pass.
				if (LevelClearAd) {
					PlayerPrefs.SetInt("level_ads", 1);
				LevelClearAd=false;
				}
			MissionComplete_bool=true;
			// Holding the timer at 1 keeps the fail branch below from opening over the win panel.
			myTimer=1;
			cam.SetActive(true);
		player.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f), missioncomplete);
		
		if( GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11]) )
		{
			// Both panels' first buttons reset Status5.died and wait two seconds before load
			// changes the scene.
			Status5.died = 0;
			Invoke("load",2);
		}

		if( GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
									{
										Application.LoadLevel(0);
									}

				

		}
		
		// The fail panel is skipped while Status5.died equals 6.
		if(myTimer <= 0 &&  Status5.died!=6)
		{
			// unity_ads is written once per scene, for the same reason as level_ads above.
			if (Death_Ad) {
					PlayerPrefs.SetInt("unity_ads", 1);
				Death_Ad=false;
				}
				// Clamping to 0 keeps this branch open on every later pass and keeps the clock
				// hidden.
				myTimer=0;
			
		GameOver_bool=true;
		Score.haha=false;
		

		cam.SetActive(true);
		player.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f), levelfail);

		
			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]) )
		{
			
			
				// levelRestart is raised before the same scene reloads, and the reloaded scene's
				// Start clears it.
				levelRestart = true;
			
			Application.LoadLevel (Application.loadedLevel);
		}

if (GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
{
				Application.LoadLevel(0);					
}
}
		// This class never sets level_second; while the public field is true, this panel clears
		// next and holds the timer at 1 on each pass.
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

		
		
	}
	/// <summary>
	/// Clears both banner flags together and cancels every other pending abc, so whichever banner's
	/// call fires first ends both banners.
	/// </summary>
	void abc()
	{
		min=false;
		show=false;
		CancelInvoke("abc");
	}

	/// <summary>
	/// Saves a progress key chosen by the current build index, then starts the activity indicator
	/// and opens the next scene in build order. Scenes 2 to 6 use their own number; 9, 10 and 11
	/// store LevelSel7, 8 and 9; 12 and 13 use their own number; and 7 and 14 write no key. Scene
	/// 10, for instance, stores LevelSel8 = 8.
	/// </summary>
	void load()
	{
			

			if (Application.loadedLevel == 2)
			{	
				PlayerPrefs.SetInt("LevelSel2",2);
			}
				if (Application.loadedLevel == 3)
			{	
				PlayerPrefs.SetInt("LevelSel3",3);
			}
				if (Application.loadedLevel == 4)
			{	
				PlayerPrefs.SetInt("LevelSel4",4);
			}
				if (Application.loadedLevel == 5)
			{	
				PlayerPrefs.SetInt("LevelSel5",5);
			}
				if (Application.loadedLevel == 6)
			{	
				PlayerPrefs.SetInt("LevelSel6",6);
			}
				if (Application.loadedLevel == 9)
			{	
				PlayerPrefs.SetInt("LevelSel7",7);
			}
				if (Application.loadedLevel == 10)
			{	
				PlayerPrefs.SetInt("LevelSel8",8);
			}
				if (Application.loadedLevel == 11)
			{	
				PlayerPrefs.SetInt("LevelSel9",9);
			}
				if (Application.loadedLevel == 12)
			{	
				PlayerPrefs.SetInt("LevelSel12",12);
			}
				if (Application.loadedLevel == 13)
			{	
				PlayerPrefs.SetInt("LevelSel13",13);
			}
				Load ();
				Application.LoadLevel(Application.loadedLevel+1);
				
			}
	void lateaye()
	{

		
		// Setting the static next makes the following GUI pass show the win panel and hide the
		// clock.
		next = true;
		
		}
		void Load(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
}
