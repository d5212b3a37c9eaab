/*
 * Waits in two scenes before loading the next one: build index 1 moves to 2 after 13 seconds, and
 * 8 moves to 9 after 21.5 seconds. The on-screen button skips the wait in those scenes, and Load
 * starts the handheld activity indicator before each load.
 */
using UnityEngine;

public class animm : MonoBehaviour 
{
	public GUISkin guiSkin;
	// Use this for initialization
	void Start () 
	{
		if(Application.loadedLevel == 1)
		{
			Invoke("badl",13f);
			}
		if(Application.loadedLevel == 8)
		{
			Invoke ("snow",21.5f);
			}
		}
	
	// Update is called once per frame
	void Update ()
	 {
	 	
	 }
	void badl()
	{
		Load ();
		Application.LoadLevel(2);
		}
	void snow()
	{
		Load ();
		Application.LoadLevel(9);
		}
	void OnGUI() 
	{
		if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [45]))
		{
			if(Application.loadedLevel == 1)
			{
				Load ();
				Application.LoadLevel(2);
				}
			if(Application.loadedLevel == 8)
			{
				Load ();
				Application.LoadLevel(9);
				}
			}
		}
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		}
}
