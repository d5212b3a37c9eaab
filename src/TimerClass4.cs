/*
 * Runs the same countdown for a single level: 135 seconds, a kill target of 12 and a fixed "Hunt
 * 12 Ducks" banner. Update lowers the static myTimer while Score.isPausee is false. Once the
 * static enemyLength equals 12, lateaye sets the instance field next two seconds later. OnGUI
 * draws the banners first, then the win, fail and objective panels in that order, with the clock
 * text last so it sits above them. Start clears the statics that survive scene loads.
 */
using UnityEngine;

public class TimerClass4 : MonoBehaviour {
	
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

	
	public bool next = false;
	public  static bool min;
	public int i;
	public static bool MissionComplete_bool = false;
	public  static bool GameOver_bool = false;
	bool LevelClear=true;
	bool Death_Ad=true;
	bool show=true;
	
	// Use this for initialization
	void Start () 
	{		

		
		
		levelRestart = false;

		// enemyLength is static and would otherwise keep the last scene's count; a leftover 12
		// would end this level two seconds in.
		enemyLength=0;

		next=false;
		
		player.SetActive(true);
		cam.SetActive(false);
		
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 135;
		
		
		MissionComplete_bool=false;
		GameOver_bool=false;

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each frame at exactly 12 queues another lateaye; the repeats only set next to true
		// again.
		if (enemyLength == 12)
				{

					Invoke ("lateaye",2);
				}


	if(!Score.isPausee)
		myTimer -= Time.deltaTime;
			
		isInMyTimer = true;
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		// At 12.25 seconds the fields are 0 minutes, 12 seconds and 1225 % 100 = 25 hundredths,
		// shown as 00:12:25.
		fraction = (int)( myTimer * 100 ) % 100;	

		// Holding Z saves a screenshot every frame at double resolution, numbered by i.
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
		
		// min's abc is queued two seconds out and show's three. Because abc clears both flags and
		// cancels every pending call, a set min can end the objective banner early.
		if(min)
		{
			GUI.Label(new Rect(Screen.width*0.4f,Screen.height*0.3f,Screen.width*20,Screen.height*20),"4 Seconds Added",guiSkin.customStyles[15]);
			Invoke("abc",2);
		}
		if(show)
		{
		
		GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*20,Screen.height*20),"Hunt 12 Ducks",guiSkin.customStyles[16]);
		Invoke("abc",3);
		}
		
		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f,Screen.width*0.3f,Screen.height*0.15f),time);

		if(next == true)
		{
			// Only the first win pass writes level_ads, but Level2Completed is rewritten on every
			// pass.
			if (LevelClear) {
					PlayerPrefs.SetInt("level_ads", 1);
				LevelClear=false;
				}

				PlayerPrefs.SetInt ("Level2Completed",1);
			MissionComplete_bool=true;
			// Holding the timer at 1 keeps the fail branch closed under the win panel.
			myTimer=1;
			cam.SetActive(true);
		player.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f), missioncomplete);
		if( GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[11]) )
		{
			Status5.died = 0;
				Invoke("load",2);
			
		}

		if( GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
					{
						Application.LoadLevel(0);
						
					}

		}
		
		// The fail panel is skipped while Status5.died equals 8.
		if(myTimer <= 0 && Status5.died!=8 )
		{
			if (Death_Ad) {
					PlayerPrefs.SetInt("unity_ads", 1);
				Death_Ad=false;
				}

			GameOver_bool=true;
		Score.haha=false;
		// Clamped at 0, so the branch reopens on every later pass and the clock reads 00:00:00.
		myTimer=0;
		

		cam.SetActive(true);
		player.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f), levelfail);

			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[10]) )
		{
			
			
				levelRestart = true;
			
			Application.LoadLevel (Application.loadedLevel);
		}
			if( GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles[9]) )
		{
			Application.LoadLevel(0);
			}

		}
		// Nothing in this class sets level_second; while it is true, next is cleared and the timer
		// is held at 1.
		if(level_second == true)
		{
			next=false;
			myTimer=1;
			next=false;
			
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
		
		// Drawn after the panels so the clock stays visible over them, and skipped until Update
		// has set isInMyTimer.
		if(isInMyTimer)
		{	
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label(new Rect(Screen.width*0.15f, Screen.height*0.07f,Screen.width*3,Screen.height*3), textTime, guiSkin.customStyles[15]);
		}
		
	}
	/// <summary>
	/// Clears both banners at once and drops any abc calls still queued from later GUI passes.
	/// </summary>
	void abc()
	{
		min=false;
		show=false;
		CancelInvoke("abc");
	}

	void load()
	{
		// Always records LevelSel3, whatever the current scene, before opening the next scene in
		// build order.
		PlayerPrefs.SetInt("LevelSel3", 3);
		Load ();
		Application.LoadLevel(Application.loadedLevel+1);
		}

	void lateaye()
	{
		
		next = true;
		
		}
		void Load(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
