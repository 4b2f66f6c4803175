/*
 * Runs a pause menu for a Unity scene with the immediate-mode GUI. Escape or an on-screen button
 * toggles the static IsPause flag, and while it is set OnGUI freezes time, mutes audio, asks
 * AdsManager for an ad and draws resume, restart and menu buttons. Start resets the static
 * game-state flags and builds paired small and enlarged button rects, and each OnGUI pass picks
 * the enlarged rect when the pointer is over the small one.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SimpleGUI : MonoBehaviour
{
    public GUISkin skin;
    public Texture pauseBgTex;
    public Texture Pausebtn;
    Rect smallrestartRect;
    Rect bigrestartRect;

    Rect smallresumeRect;
    Rect bigresumeRect;

    Rect smallmenuRect;
    Rect bigmenuRect;

    Rect restartRect;
    Rect resumeRect;
    Rect menuRect;

    /// <summary>
    /// Static flags keep their values across scene loads, which is why Start sets them all back to
    /// false.
    /// </summary>
    public static bool playerdeath;
    public static bool missioncomplete;
    public static bool victory;

    public static bool gameover = false;
    public static bool IsPause = false;
    public bool showhyzap;


    void Start()
    {
        showhyzap = false;
        AdsManager.Instance.HideBanner();
        gameover = false;
        playerdeath = false;
        missioncomplete = false;
        victory = false;

        // Sizes are screen fractions, and heights use the width so buttons stay square (152/152 is
        // 1). At 1920x1080 the small rect is at 480, 442.8 and 249.6 square, and the big one is at
        // 470.4, 437.4 and 288 square.
        smallrestartRect = new Rect(Screen.width * 0.25f, Screen.height * 0.41f, Screen.width * 0.13f, Screen.width * 0.13f * 152 / 152);
        bigrestartRect = new Rect(Screen.width * 0.245f, Screen.height * 0.405f, Screen.width * 0.15f, Screen.width * 0.15f * 152 / 152);

        smallmenuRect = new Rect(Screen.width * 0.42f, Screen.height * 0.41f, Screen.width * 0.13f, Screen.width * 0.13f * 152 / 152);
        bigmenuRect = new Rect(Screen.width * 0.415f, Screen.height * 0.405f, Screen.width * 0.15f, Screen.width * 0.15f * 152 / 152);

        smallresumeRect = new Rect(Screen.width * 0.59f, Screen.height * 0.41f, Screen.width * 0.13f, Screen.width * 0.13f * 152 / 152);
        bigresumeRect = new Rect(Screen.width * 0.585f, Screen.height * 0.405f, Screen.width * 0.15f, Screen.width * 0.15f * 152 / 152);
        IsPause = false;

        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The sound setting is stored as the string "True" or "False". Any other value, including
        // a missing key, leaves the AudioSource as it is.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            GetComponent<AudioSource>().Stop();
        }
    }
   
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // Unpausing by Escape restores time and volume but does not restart the AudioSource,
            // unlike the resume button.
            IsPause = !IsPause;
            if (IsPause)
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
                showhyzap = true;
            }
            else if (!IsPause)
            {

                Time.timeScale = 1;
                AudioListener.volume = 1;
            }
        }

    if (showhyzap)
    {
        
        showhyzap = false;
    }
    }

    void OnGUI()
    {
        // The pause button is drawn only when DualMode is "False" and the game is not paused. Its
        // height is 135/137 of its width.
        if (PlayerPrefs.GetString("DualMode") == "False")
        {

            if (!IsPause)
            {
                if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * .05f, Screen.width * 0.07f, Screen.width * 0.07f * 135 / 137), Pausebtn, skin.customStyles[0]))
                {
                    IsPause = true;
                }
            }
        }


        GUI.skin = skin;

        restartRect = smallrestartRect;
        // The pointer position is in GUI coordinates. With no pointer over a button, the small
        // rect is used.
        if (smallrestartRect.Contains(Event.current.mousePosition))
        {
            restartRect = bigrestartRect;
        }

        resumeRect = smallresumeRect;
        if (smallresumeRect.Contains(Event.current.mousePosition))
        {
            resumeRect = bigresumeRect;
        }

        menuRect = smallmenuRect;
        if (smallmenuRect.Contains(Event.current.mousePosition))
        {
            menuRect = bigmenuRect;
        }
        if (IsPause)
        {

            // Unity Ads is used when it is initialized and has an ad ready. Otherwise AdsManager's
            // interstitial is requested.
            if (Advertisement.isInitialized && Advertisement.IsReady())
            {
                AdsManager.Instance.ShowUnityAdd();
            }
            else
            {
                AdsManager.Instance.ShowInterstitial();
            }



            AudioListener.volume = 0;
            // These are set on every pass while paused, because the on-screen pause button only
            // sets IsPause.
            Time.timeScale = 0;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), pauseBgTex);

            if (GUI.Button(resumeRect, string.Empty, skin.customStyles[3]))
            {
                IsPause = false;
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    GetComponent<AudioSource>().Play();
                }
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    GetComponent<AudioSource>().Stop();
                }
                AudioListener.volume = 1;
                Time.timeScale = 1;

            }

            if (GUI.Button(restartRect, string.Empty, skin.customStyles[1]))
            {

                Load();
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    GetComponent<AudioSource>().Play();
                }
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    GetComponent<AudioSource>().Stop();
                }
                AudioListener.volume = 1;

                IsPause = false;
                Time.timeScale = 1;
                // Time scale and volume are restored before the reload, since both outlast a scene
                // load.
                Application.LoadLevel(Application.loadedLevelName);
            }

            if (GUI.Button(menuRect, string.Empty, skin.customStyles[2]))
            {
                Load();
                IsPause = false;
                AudioListener.volume = 1;
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }


        }
    }
    /// <summary>
    /// Shows the large Android activity indicator while the next scene loads. It does not load
    /// anything itself.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }

}
