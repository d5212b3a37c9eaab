/*
 * Runs one level's countdown from 260 seconds and its end screens, sharing state through static
 * fields that Start resets because statics outlive scene reloads. Update counts myTimer down
 * unless Score.isPausee is set. Once enemyLength reaches 35, lateaye sets next two seconds later.
 * OnGUI draws the clock and then one screen: the win screen while next is set, the loss screen
 * once time runs out, or the objective screen while level_second is set. The win and objective
 * branches hold the timer at 1, which keeps the loss branch off.
 */
using UnityEngine;

public class TimerClass8 : MonoBehaviour 
{	
    public GameObject player;
    public static int enemyLength;
	public static float myTimer;
    public Texture timerframe;
    public bool isGameOver = false;
	public string textTime;
    int minutes, seconds, fraction;
    bool isInMyTimer;
    public bool indication, startnow;
    public static int died;
    public static bool achieved, min;
    public Texture time;
    public GUISkin guiSkin;
	public Texture missioncomplete,missioncomplete1,levelfail,levelfail1;
	public GameObject cam;
	public bool level_second,next=true;
	public Texture objective_level2, objective2;
	public int i;
	public static bool MissionComplete_bool, GameOver_bool;
    private bool LevelClear = true;
    private bool Death_Ad = true;
    private bool show = true;
    public static bool levelRestart = false;
	// Use this for initialization
	void Start () 
	{

        levelRestart = false;
	    enemyLength = 0;
	    // Overrides the field initializer, which makes next true; without this line the win screen
	    // would open on the first frame.
	    next = false;
		player.SetActive(true);
		cam.SetActive (false);
        minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 260.0f;

		MissionComplete_bool = false;
		GameOver_bool= false;
    }
	// Update is called once per frame
	void Update ()
	 {
		if(enemyLength == 35)
		{
			// Invoke is queued again every frame while the count stays at 35, but each call that
			// fires only sets next to true again.
			Invoke("lateaye",2f);
			}
		if(!Score.isPausee)
		{
		myTimer -= Time.deltaTime;
		}
		
		        isInMyTimer = true;

		        // The cast applies before the division, so 125.37 seconds gives minutes 2, seconds
		        // 5 and fraction 37, which show as 02:05:37.
		        minutes = (int)myTimer / 60;
		        seconds = (int)myTimer % 60;
		        fraction = (int)(myTimer * 100) % 100;

				if(Input.GetKey(KeyCode.Z))
				{
					
					// Holding Z saves a double-size capture every frame, each one named with the
					// next value of i.
					Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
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
			if(min)
			{
		GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width*20, Screen.height*20), " 2 Seconds Added", guiSkin.customStyles[15]);
		
		// Queued on every GUI event while a message shows; the first call fires three seconds
		// later, hides both messages and cancels the rest.
		Invoke ("abc",3.0f);
				}
			if(show)
			{
				
				GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.4f, Screen.width*20, Screen.height*20), "Hunt 35 Ducks", guiSkin.customStyles[16]);
				
				Invoke ("abc",3.0f);
			
				}


			GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.02f , Screen.width * 0.3f, Screen.height * 0.15f), time);	
		if(next)//level clear
		{
			if(LevelClear)
			{
                // LevelClear is an instance field, so this key is written once per scene load
                // rather than on every GUI pass.
                PlayerPrefs.SetInt("level_ads", 1);
                LevelClear = false;
			}
                myTimer = 1f;
			PlayerPrefs.SetInt("Level6Completed", 1);
		MissionComplete_bool = true;
			cam.SetActive (true);
			player.SetActive(false);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), missioncomplete);
			 if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.50f,Screen.width * 0.3f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[10]))
			 {
				 // Restart clears the Status5.died count and sets levelRestart before reloading
				 // the current scene.
				 Status5.died = 0;
                 levelRestart = true;
                 Application.LoadLevel(Application.loadedLevel);
				}
			   if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.67f,Screen.width * 0.3f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }
			}

		// The loss screen opens when time runs out unless Status5.died equals 14; the clamp to 0
		// undoes the part that Update subtracted past zero.
		if(myTimer <= 0f && Status5.died != 14)//game over
		{
            if (Death_Ad)
            {
                PlayerPrefs.SetInt("unity_ads", 1);
                Death_Ad = false;
            }
            myTimer = 0f;
			Score.haha = false;
			GameOver_bool = true;
			cam.SetActive (true);
			player.SetActive(false);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), levelfail);
			 if(GUI.Button(new Rect(Screen.width * 0.40f,Screen.height * 0.50f,Screen.width * 0.3f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[10]))
         	{
				 levelRestart = true;
                 Application.LoadLevel(Application.loadedLevel);
				}
			    if(GUI.Button(new Rect(Screen.width * 0.40f,Screen.height * 0.67f,Screen.width * 0.3f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }

			}
		if(level_second)
		{
			print ("aye hioooo");
			next = false;
			next = false;
			myTimer = 1f;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.36f, Screen.width * 0.3f, Screen.height * 0.11f), objective2);
			 if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[1]))
			 {
				Status5.died = 0;
				// load runs two seconds later; it writes LevelSel10, starts the activity indicator
				// and loads the next scene in build order.
				Invoke("load",2f);
				}
			    if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.73f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }
			}
		
        // Every Update sets isInMyTimer, so the clock draws from the first frame on.
        if (isInMyTimer)
        {
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

            GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.07f, Screen.width*3, Screen.height*3), textTime , guiSkin.customStyles[15]);
        }
        	
	}
	void abc()
		{
			min = false;
			show = false;
			CancelInvoke("abc");
			}
		void load()
		{
			PlayerPrefs.SetInt("LevelSel10", 10);
			Load();
				Application.LoadLevel(Application.loadedLevel +1);
			}
		void lateaye()
		{
			next = true;
			}
		void Load()
		{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		}

}
