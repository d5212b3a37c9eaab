/*
 * Runs a level's countdown from 100 seconds and its end screens, sharing state through static
 * fields that Start resets because statics outlive scene reloads. Update counts myTimer down
 * unless Score.isPausee is set, and reaching 30 makes lateaye set nex two seconds later. OnGUI
 * draws the clock plus the win screen while nex is set, the loss screen once time runs out, and
 * the objective screen after the win screen's Next button sets level_second. Play on the objective
 * screen loads the next scene in build order after two seconds.
 */
using UnityEngine;

public class TimerClass9 : MonoBehaviour 
{
    public static bool levelRestart;

    public GameObject player;
    public static int enemyLength;
	public static float myTimer;
    public Texture timerframe;
    public bool isGameOver = false,nex;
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
    public static bool LevelClear = true;
    public static bool Death_Ad = true;
	// Use this for initialization
	void Start () 
	{
        levelRestart = false;
	    enemyLength = 0;
	    next = true;
		player.SetActive(true);
		cam.SetActive (false);
        minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 100.0f;
       
		MissionComplete_bool = false;
		GameOver_bool= false;
    }
	// Update is called once per frame
	void Update ()
	 {

		// Reaching 30 kills sets nex, which opens the win screen, after two seconds; Invoke is
		// queued again every frame while the count stays at 30, and once the objective screen is up
		// the repeats leave nex unset, or the win screen's Next would take the taps on Play.
		if(enemyLength == 30)
		{
			Invoke("lateaye",2f);
			}
		if(!Score.isPausee)
		{
		myTimer -= Time.deltaTime;
		}
		
		        isInMyTimer = true;

		        // With myTimer at 59.99, (int)myTimer gives 59, so minutes is 0 and seconds is 59;
		        // (int)5999 % 100 gives fraction 99, which shows as 00:59:99.
		        minutes = (int)myTimer / 60;
		        seconds = (int)myTimer % 60;
		        fraction = (int)(myTimer * 100) % 100;

				if(Input.GetKey(KeyCode.Z))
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
			if(min)
			{
		GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width*20, Screen.height*20), " 2 Seconds Added", guiSkin.customStyles[15]);
		
		// Queued on every GUI event while min is set; the first call to fire clears min and
		// cancels the rest.
		Invoke ("abc",3.0f);
				}

			GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.04f , Screen.width * 0.3f, Screen.height * 0.06f), time);	
		if(nex)
		{
		PlayerPrefs.SetInt("Level10Completed", 1);
		MissionComplete_bool = true;
			// Resetting the timer to 1 on each GUI pass keeps it above zero, so the loss screen
			// stays off while the win screen shows.
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive(false);
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.13f), missioncomplete1);
			 if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[11]))
			 {
				// Only sets level_second; the objective branch below then clears nex, which closes
				// this screen.
				level_second = true;
				}
			  if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.73f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }
			}

		// Unless Status5.died equals 14, running out of time opens the loss screen. The clamp to 0
		// undoes the part Update subtracted past zero, and the PlayerPrefs write repeats on each
		// GUI pass.
		if(myTimer <= 0f && Status5.died != 14)
		{
			myTimer = 0f;
			PlayerPrefs.SetInt("GameOver", 0);
			Score.haha = false;
			GameOver_bool = true;
			cam.SetActive (true);
			player.SetActive(false);
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f), levelfail1);
			 if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[10]))
         	{
				// The reload runs Start again, which resets the timer, counters and flags.
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
				}
			   if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.73f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }

			}
		if(level_second)
		{
			// Clearing nex on each pass hides the win screen, and lateaye keeps it clear from then
			// on.
			next = false;
			nex = false;
			myTimer = 1f;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.36f, Screen.width * 0.3f, Screen.height * 0.11f), objective2);
			 if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.6f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[1]))
			 {
				// Play resets Status5.died, then load runs two seconds later to start the activity
				// indicator and load the next scene in build order.
				Status5.died = 0;
				Invoke("load",2f);
				}
			    if(GUI.Button(new Rect(Screen.width * 0.4f,Screen.height * 0.73f,Screen.width * 0.26f,Screen.height * 0.11f),string.Empty,guiSkin.customStyles[9]))
			 {
				 Application.LoadLevel(0);
				 }
			}
		
        if (isInMyTimer)
        {
            // {0:00} pads each part to two digits, so 5 seconds shows as 05.
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

            GUI.Label(new Rect(Screen.width * 0.25f, Screen.height*0.045f, Screen.width*3, Screen.height*3), textTime , guiSkin.customStyles[15]);
        }
        	
	}
	void abc()
		{
			min = false;
			CancelInvoke("abc");
			}
		void load()
		{
				Load ();
				Application.LoadLevel(Application.loadedLevel +1);
			}
		void lateaye()
		{
			nex = !level_second;
			}
		void Load()
		{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		}

}
