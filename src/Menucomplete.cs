/*
 * Drives the main menu scene through IMGUI: OnGUI redraws every panel on each GUI event from a set
 * of boolean flags, and whichever flags are true decide what is on screen. From the main menu the
 * player goes to gun selection, then a mode choice, then one of two level grids. Each level button
 * schedules a scene load two seconds later through Invoke, by method name. Progress comes from
 * PlayerPrefs keys such as level and gun unlocks, score and audio settings, and choices like the
 * selected gun are written back there. The static quit flag, raised by Escape or the exit button,
 * overrides every other panel until it is cleared.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.SocialPlatforms;

public class Menucomplete : MonoBehaviour {
    public AudioSource music;
    /// <summary>
    /// Seconds accumulated from Time.deltaTime in Update since this component began running; frames
    /// while the component is disabled add nothing.
    /// </summary>
    public float timerr;
    /// <summary>
    /// The level grids draw their playable buttons and back button only while i equals 0, which is
    /// its default value as an int field.
    /// </summary>
    int i;
    /// <summary>
    /// TextureButton and TextureButton1 are replaced in Awake by sound and music1, so values
    /// assigned to them in the Inspector do not survive startup.
    /// </summary>
    public Texture sound, music1, TextureButton, TextureButton1;
    public GUISkin guiSkin;
    public Texture p;
    public GUIStyle play;
    public bool issetting;
    public bool sound_disable = true, music_disable = true;
    /// <summary>
    /// level and levelSnow each show one of the two level grids; the mode panel sets them and the
    /// grids' back buttons clear them.
    /// </summary>
    public bool level;
    public bool levelSnow;
    public Texture soundDialogue;
    /// <summary>
    /// Panel art: BG2 is the base layer drawn full screen on every OnGUI call, BG covers it on the
    /// main menu, BG3 and Dollar head the gun panel, modeSel heads the mode panel, BG1 heads both
    /// level grids and BGsnow is the full-screen backdrop of the snow grid.
    /// </summary>
    public Texture BG, BG1, BGsnow, BG2, BG3, Dollar, modeSel;
    public Texture Quit;
    public Texture helpimage;
    public bool help;
    /// <summary>
    /// Static, so the value is shared by every instance and kept across scene loads for the rest of
    /// the session; while true, OnGUI shows only the quit dialog over BG2 and returns early.
    /// </summary>
    public static bool isQuit1 = false;
    public bool start;
    public bool gun;
    /// <summary>
    /// True while the mode panel is shown; set when any gun is chosen and cleared when a mode or
    /// its back button is picked.
    /// </summary>
    bool mode;
    /// <summary>
    /// Each startN flag shows an objective panel with its own line texture (start uses objective1,
    /// start1 uses objective2, up to start9 with objective10), whose play button schedules the same
    /// scene load as the matching level grid button.
    /// </summary>
    public bool start1, start2, start3, start4, start5, start6, start7, start8, start9;
    public Texture objective;
    public Texture objective1, objective2, objective3, objective4, objective5, objective6, objective7, objective8, objective9, objective10;
    /// <summary>
    /// True while the main menu is the active panel; every other panel sets it false on each call
    /// while shown, and the back buttons of the gun and objective panels set it true again.
    /// </summary>
    public bool first=true;
    /// <summary>
    /// Horizontal offset of the main play button as a fraction of screen width; OnGUI eases it from
    /// 0.8 toward 0.025 so the button slides in from the right.
    /// </summary>
    private float movetex = .8f;
    /// <summary>
    /// Vertical offset, as a fraction of screen height, added to the store and exit buttons; easing
    /// from -0.8 toward 0.1 brings them down from above the screen. The store button starts at 0.32
    /// - 0.8 = -0.48 of the height, off the top, and settles at 0.42; the exit button goes from
    /// -0.2 to 0.70.
    /// </summary>
    private float downtex = -.8f;
    private float moveetex = 4f;

    /// <summary>
    /// Runs before Start, so both button textures are in place before the first OnGUI call.
    /// </summary>
    void Awake()
    {
        TextureButton = sound;
        TextureButton1 = music1;
    }

    // Use this for initialization
    void Start()
    {
        // Writes 1 under the "Load" key each time this menu starts.
        PlayerPrefs.SetInt("Load", 1);
        first = true;
        // Normalizes the stored flag to exactly "True" or "False". Any value other than "False",
        // including an absent key, becomes "True", so music starts enabled on a first run. The
        // string comparisons in OnGUI rely on this. A stored "False" mutes the listener again, as
        // the music button does, since its volume is back at 1 on each launch.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            AudioListener.volume = 0;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        // Same normalization for SoundOn: any value other than "False", including a missing key,
        // is rewritten as "True", and unlike the music branch no listener volume is set here.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    // Update is called once per frame
    void Update()
    {
        timerr += Time.deltaTime;
    }

    void OnGUI()
    {
        // Lerp with t = fixedDeltaTime closes that fraction of the remaining gap on each call.
        // With a fixed step of 0.02, movetex goes from 0.8 to 0.8 + (0.025 - 0.8) * 0.02 = 0.7845
        // and downtex from -0.8 to -0.782 on the first call. OnGUI runs once per GUI event, at
        // least Layout and Repaint each frame, so the slide advances per event rather than per
        // second.
        movetex = Mathf.Lerp(movetex, 0.025f, 1f * Time.fixedDeltaTime);
        downtex = Mathf.Lerp(downtex, 0.1f, 1f * Time.fixedDeltaTime);
        GUI.skin = guiSkin;
        // Custom style 15 styles the score label and is sized from the screen width on every call,
        // so its text scales with resolution. At 1920 pixels wide, integer division gives font
        // size 64, with a fixed width of about 1067 and a fixed height of 640.
        guiSkin.customStyles[15].fontSize = Screen.width / 30;
        guiSkin.customStyles[15].fixedWidth = Screen.width / 1.8f;
        guiSkin.customStyles[15].fixedHeight = Screen.width / 3f;

        // Drawn first so every panel, the quit dialog included, is layered on top; IMGUI paints in
        // call order.
        GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), BG2);

        // Escape raises the quit flag within the same call, so the main menu block below is
        // skipped and the quit dialog appears at once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isQuit1 = true;
        }
        // The main menu draws only while no quit dialog is up and no other panel has cleared
        // first.
        if (!isQuit1 && first)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), BG);

            // Play button that opens gun selection; its x is movetex times the width, so it glides
            // in from the right as movetex eases.
            if (GUI.Button(new Rect(Screen.width * 0 + Screen.width * movetex, Screen.height * 0.20f, Screen.width * 0.33f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[1]))
            {
                gun = true;
            }

            // Opens an external store page through Application.OpenURL; no menu state changes.
            if (GUI.Button(new Rect(Screen.width * 0.032f, Screen.height * 0.32f + Screen.height * downtex, Screen.width * 0.33f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[3]))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.taldadex.duck.hunting.adventure.season");
            }
            // Exit button: besides raising the quit flag it sets videoAd, which the quit block
            // further down turns into a "unity_ads" write during this same call.
            if (GUI.Button(new Rect(Screen.width * 0.032f, Screen.height * 0.60f + Screen.height * downtex, Screen.width * 0.33f, Screen.height * 0.2f), string.Empty, guiSkin.customStyles[18]))
            {
                isQuit1 = true;
                videoAd = true;
            }

            // Opens the help overlay, which is drawn at the end of this block.
            if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), string.Empty, guiSkin.customStyles[2]))
            {
                help = true;
            }
            // The toggle reads the stored string on every call, so its icon (style 6 when on, 7
            // when off) follows the persisted setting. Muting sets AudioListener.volume to 0,
            // which silences everything heard through the listener, not only music; unmuting
            // restores 1. The new value is not saved to disk here; it is written when PlayerPrefs
            // is next saved, for example by the Save calls in the gun panel or on a normal quit.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), string.Empty, guiSkin.customStyles[6]))
                {
                    music_disable = false;
                    sound_disable = true;
                    PlayerPrefs.SetString("MusicOn", "False");
                    AudioListener.volume = 0;
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), string.Empty, guiSkin.customStyles[7]))
                {
                    AudioListener.volume = 1;
                    PlayerPrefs.SetString("MusicOn", "True");
                    music_disable = true;
                    sound_disable = true;
                }
            }



            // Achievement button: when the local user is signed in to the social platform, it
            // reports 100 percent progress, which marks an achievement complete, for each of
            // levels 1 to 6 whose "LevelNCompleted" key is 1. The empty callbacks ignore the
            // result, and when no user is signed in the click does nothing.
            if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.04f, Screen.width * 0.085f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[32]))

            {
                if (Social.localUser.authenticated)
                {
                    if (PlayerPrefs.GetInt("Level1Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL1_ID", 100.000000, (bool success) =>
                            {
                            });
                    }

                    if (PlayerPrefs.GetInt("Level2Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL2_ID", 100.000000, (bool success) =>
                            {
                            });
                    }

                    if (PlayerPrefs.GetInt("Level3Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL3_ID", 100.000000, (bool success) =>
                            {
                            });
                    }

                    if (PlayerPrefs.GetInt("Level4Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL4_ID", 100.000000, (bool success) =>
                            {
                            });
                    }

                    if (PlayerPrefs.GetInt("Level5Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL5_ID", 100.000000, (bool success) =>
                            {
                            });
                    }

                    if (PlayerPrefs.GetInt("Level6Completed") == 1)
                    {
                        Social.ReportProgress("ACHIEVEMENT_LEVEL6_ID", 100.000000, (bool success) =>
                            {
                            });
                    }
                }
            }



            // The help image covers the whole screen and is drawn after the menu buttons, so it
            // paints over them.
            if (help)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpimage);
                // Input.anyKey is true while any key or mouse button is held, so the overlay
                // closes on the first GUI call that sees input held down.
                if (Input.anyKey)
                {
                    help = false;
                }
            }
        }


        // Quit dialog. It is checked after the main menu block within the same call, so both the
        // exit button and Escape switch to it without waiting a frame.
        if (isQuit1)
        {
            // videoAd works as a one-shot: it writes 1 under "unity_ads" once and is cleared. The
            // key is therefore written once per press of the exit button, and not when Escape
            // opened the dialog.
            if (videoAd)
            {
                PlayerPrefs.SetInt("unity_ads", 1);
                videoAd = false;
            }

            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.7f), Quit);

            // Quits the application; Application.Quit has no effect when running in the editor.
            if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[13]))
            {
                Application.Quit();
            }

            // Closes the dialog. On the next call the main menu reappears if first is still true;
            // otherwise the panel that was open before returns.
            if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.57f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[12]))
            {
                isQuit1 = false;

            }

            // GUI.skin was set to guiSkin above, so this assignment changes guiSkin's own default
            // button style to play, and every later button drawn without an explicit style uses
            // it.
            GUI.skin.button = play;
            GUILayout.Button(p);
            // Returning here keeps the gun, mode, objective and level panels from drawing or
            // taking clicks while the dialog is open.
            return;
        }
        // Gun selection panel. Choosing any gun records "GunSelect" as 0, 1 or 2, saves
        // PlayerPrefs and moves to the mode panel.
        if (gun)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.04f, Screen.width * 0.4f, Screen.height * 0.17f), BG3);
            GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.07f, Screen.width * 0.2f, Screen.height * 0.1f), Dollar);
            // Shows Score.score as text beside the Dollar icon, using the width-scaled style 15.
            GUI.Label(new Rect(Screen.width * 0.63f + Screen.width * 0.23f, Screen.height * 0.09f, Screen.width * 0.1f, Screen.height * 0.1f), " " + Score.score, guiSkin.customStyles[15]);

            // A gun counts as unlocked only when its key holds exactly its own number, 10 or 11; a
            // missing key reads as 0 and leaves it locked.
            int gun10 = PlayerPrefs.GetInt("LevelSel10");
            int gun11 = PlayerPrefs.GetInt("LevelSel11");

            // A locked gun gets a button in a locked-look style whose click result is discarded,
            // so it is visible but does nothing.
            if (gun10 != 10)
            {
                GUI.Button(new Rect(Screen.width * 0.355f, Screen.height * 0.30f, Screen.width * 0.32f, Screen.height * 0.35f), string.Empty, guiSkin.customStyles[39]);
            }

            if (gun11 != 11)
            {
                GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.30f, Screen.width * 0.32f, Screen.height * 0.35f), string.Empty, guiSkin.customStyles[40]);
            }
			// The first gun needs no unlock and sets GunSelect to 0 without any score check.
			if (GUI.Button(new Rect (Screen.width*0.04f,Screen.height*0.30f,Screen.width*0.32f,Screen.height*0.35f), string.Empty, guiSkin.customStyles[36])) {
                mode = true;
                gun = false;
                PlayerPrefs.SetInt("GunSelect", 0);
                PlayerPrefs.Save();
			}
            // Takes the slot of the locked button above and is drawn only once the gun is
            // unlocked, so just one of the two appears at a time.
            if (gun10 == 10)
            {
                if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.30f, Screen.width * 0.32f, Screen.height * 0.35f), string.Empty, guiSkin.customStyles[37]))
                {
                    PlayerPrefs.SetInt("GunSelect", 1);
                    PlayerPrefs.Save();
                    mode = true;
                    gun = false;
                    // Charges 300 from "Sscore" only when the balance is at least 310: 450 becomes
                    // 150, while 305 is left unchanged. The gun is selected either way.
                    if (PlayerPrefs.GetInt("Sscore") >= 310)
                    {
                        PlayerPrefs.SetInt("Sscore", PlayerPrefs.GetInt("Sscore") - 300);
                        PlayerPrefs.Save();
                    }
                }
            }
            if (gun11 == 11)
            {
                if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.30f, Screen.width * 0.32f, Screen.height * 0.35f), string.Empty, guiSkin.customStyles[38]))
                {
                    PlayerPrefs.SetInt("GunSelect", 2);
                    PlayerPrefs.Save();
                    mode = true;
                    gun = false;
                    // Same rule for the second gun: 500 is taken only from a balance of at least
                    // 510, so 600 becomes 100 and 505 stays 505.
                    if (PlayerPrefs.GetInt("Sscore") >= 510)
                    {
                        PlayerPrefs.SetInt("Sscore", PlayerPrefs.GetInt("Sscore") - 500);
                        PlayerPrefs.Save();
                    }
                }
            }



            // Back returns to the main menu by restoring first; GunSelect keeps whatever value it
            // already had.
            if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.80f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles[20]))
            {
                gun = false;
                first = true;
            }
        }



        // Mode panel: the left card opens the level grid and the middle card the snow grid. Back
        // returns to gun selection, where picking a gun writes GunSelect again.
        if (mode)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.03f, Screen.width * 0.4f, Screen.height * 0.17f), modeSel);

            if (GUI.Button(new Rect(Screen.width * 0.00f, Screen.height * 0.19f, Screen.width * 0.35f, Screen.height * 0.62f), string.Empty, guiSkin.customStyles[50]))
            {
                mode = false;
                level = true;
            }
            if (GUI.Button(new Rect(Screen.width * 0.32f, Screen.height * 0.19f, Screen.width * 0.36f, Screen.height * 0.62f), string.Empty, guiSkin.customStyles[51]))
            {
                mode = false;
                levelSnow = true;
            }
            if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.19f, Screen.width * 0.35f, Screen.height * 0.62f), string.Empty, guiSkin.customStyles[52]))
            {
            }
            if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.82f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles[20]))
            {
                mode = false;
                gun = true;
            }
        }
        // Objective panels share one layout: the frame texture objective, a per-panel objective
        // line, a play button in style 8 and a back button in style 9.
        if (start)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective1);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                // Invoke looks up the method by name and calls it after two seconds, so renaming
                // asp breaks this call without any compile error. A second press within those two
                // seconds schedules another call.
                Invoke("asp", 2f);
            }
            // Back clears this panel and level and returns to the main menu, not to the grid that
            // may have been open.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start = false;
            }
        }
        if (start1)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start1 = false;
            }
        }
        if (start2)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective3);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd1", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start2 = false;
            }
        }
        if (start3)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective4);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd2", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start3 = false;
            }
        }
        if (start4)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective5);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd3", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start4 = false;
            }
        }
        if (start5)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective6);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd4", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start5 = false;
            }
        }
        if (start6)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective7);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd5", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start6 = false;
            }
        }
        if (start7)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective8);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd6", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start7 = false;
            }
        }
        if (start8)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective9);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd7", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start8 = false;
            }
        }
        if (start9)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective10);
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[8]))
            {
                Invoke("asd8", 2f);
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                level = false;
                first = true;
                start9 = false;
            }
        }
        // Level grid: six slots in two rows of three. Slot 1 is always open and loads scene 1;
        // slots 2 to 6 open when "LevelSel2" to "LevelSel6" hold 2 to 6 respectively, and they
        // load scenes 3 to 7.
        if (level)
        {
            first = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.04f, Screen.width * 0.4f, Screen.height * 0.17f), BG1);

            int levelSel2 = PlayerPrefs.GetInt("LevelSel2");
            int levelSel3 = PlayerPrefs.GetInt("LevelSel3");
            int levelSel4 = PlayerPrefs.GetInt("LevelSel4");
            int levelSel5 = PlayerPrefs.GetInt("LevelSel5");
            int levelSel6 = PlayerPrefs.GetInt("LevelSel6");

            // Locked slots use styles 17 and 41 to 44 and ignore clicks. Once a slot unlocks, the
            // active button in styles 21 to 25 takes the same rect instead.
            if (levelSel2 != 2)
            {
                GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[17]);
            }
            if (levelSel3 != 3)
            {
                GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[41]);
            }
            if (levelSel4 != 4)
            {
                GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[42]);
            }
            if (levelSel5 != 5)
            {
                GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[43]);
            }
            if (levelSel6 != 6)
            {
                GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[44]);
            }

            // Only the playable buttons and the back button are under this check; the locked
            // placeholders above draw regardless of i.
            if (i == 0)
            {
                if (i == 0)
                {
                    // Each level button only schedules the load. The grid stays on screen for two
                    // seconds with nothing showing progress, until the delayed call starts the
                    // activity indicator and changes scene.
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[19]))
                    {

                        Invoke("asp", 2f);
                    }
                }

                if (levelSel2 == 2)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[21]))
                    {
                        Invoke("asd", 2f);
                    }
                }

                if (levelSel3 == 3)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[22]))
                    {
                        Invoke("asd1", 2f);
                    }
                }

                if (levelSel4 == 4)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[23]))
                    {
                        Invoke("asd2", 2f);
                    }
                }

                if (levelSel5 == 5)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[24]))
                    {
                        Invoke("asd3", 2f);
                    }
                }

                if (levelSel6 == 6)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[25]))
                    {
                        Invoke("asd4", 2f);
                    }
                }

                // Back goes to gun selection, not the mode panel, and writes 1 under "unity_ads"
                // through the same one-shot videoAd pattern as the exit button.
                if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles[20]))
                {
                    level = false;
                    gun = true;
                    videoAd = true;
                    if (videoAd)
                    {
                        PlayerPrefs.SetInt("unity_ads", 1);
                        videoAd = false;
                    }
                }
            }

        }
        // Snow level grid: same slot positions and styles as the level grid, over the BGsnow
        // backdrop. Slot 1 is open and loads scene 8. The other slots unlock when "LevelSel7",
        // "LevelSel8", "LevelSel9", "LevelSel12" and "LevelSel13" hold their own numbers, and they
        // load scenes 10 to 14 in that order.
        if (levelSnow)
        {
            first = false;
            // Drawn full screen over BG2, so the base layer is hidden only on this panel.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BGsnow);
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.04f, Screen.width * 0.4f, Screen.height * 0.17f), BG1);

            int levelSel7 = PlayerPrefs.GetInt("LevelSel7");
            int levelSel8 = PlayerPrefs.GetInt("LevelSel8");
            int levelSel9 = PlayerPrefs.GetInt("LevelSel9");
            int levelSel12 = PlayerPrefs.GetInt("LevelSel12");
            int levelSel13 = PlayerPrefs.GetInt("LevelSel13");

            if (levelSel7 != 7)
            {
                GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[17]);
            }
            if (levelSel8 != 8)
            {
                GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[41]);
            }
            if (levelSel9 != 9)
            {
                GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[42]);
            }
            if (levelSel12 != 12)
            {
                GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[43]);
            }
            if (levelSel13 != 13)
            {
                GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[44]);
            }

            if (i == 0)
            {
                if (i == 0)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[19]))
                    {

                        Invoke("asd5", 2f);
                    }
                }

                if (levelSel7 == 7)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[21]))
                    {
                        Invoke("asd6", 2f);
                    }
                }

                if (levelSel8 == 8)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.20f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[22]))
                    {
                        Invoke("asd7", 2f);
                    }
                }

                if (levelSel9 == 9)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[23]))
                    {
                        Invoke("asd8", 2f);
                    }
                }

                if (levelSel12 == 12)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[24]))
                    {
                        Invoke("asd9", 2f);
                    }
                }

                if (levelSel13 == 13)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.30f), string.Empty, guiSkin.customStyles[25]))
                    {
                        Invoke("asd10", 2f);
                    }
                }

                // Back returns to gun selection and writes "unity_ads" = 1, just like the level
                // grid's back button.
                if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles[20]))
                {
                    levelSnow = false;
                    gun = true;
                    videoAd = true;
                    if (videoAd)
                    {
                        PlayerPrefs.SetInt("unity_ads", 1);
                        videoAd = false;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Targets of the delayed Invoke calls. Each one calls Load and then changes scene by build
    /// index: asp loads 1, asd through asd5 load 3 to 8, and asd6 through asd10 load 10 to 14. The
    /// scene order in the build settings must match these indices.
    /// </summary>
    void asp()
    {
        Load();
        Application.LoadLevel(1);
    }
    void asd()
    {
        Load();
        Application.LoadLevel(3);
    }
    void asd1()
    {
        Load();
        Application.LoadLevel(4);
    }
    void asd2()
    {
        Load();
        Application.LoadLevel(5);
    }
    void asd3()
    {
        Load();
        Application.LoadLevel(6);
    }
    void asd4()
    {
        Load();
        Application.LoadLevel(7);
    }
    void asd5()
    {
        Load();
        Application.LoadLevel(8);
    }
    void asd6()
    {
        Load();
        Application.LoadLevel(10);
    }
    void asd7()
    {
        Load();
        Application.LoadLevel(11);
    }
    void asd8()
    {
        Load();
        Application.LoadLevel(12);
    }
    void asd9()
    {
        Load();
        Application.LoadLevel(13);
    }
    void asd10()
    {
        Load();
        Application.LoadLevel(14);
    }

    /// <summary>
    /// Shows the large platform activity spinner while the next scene loads. The style is set first
    /// so that the following StartActivityIndicator uses it, and the Android style enum only
    /// affects Android builds.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }

    /// <summary>
    /// One-shot flag set by the exit and grid back buttons; the code that finds it true writes 1
    /// under "unity_ads" and clears it within the same call.
    /// </summary>
    private bool videoAd;
}
