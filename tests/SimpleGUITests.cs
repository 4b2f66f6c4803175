/*
 * Drives a SimpleGUI round on an object that also holds an AudioSource, one frame at a time, and
 * checks the static pause, time, volume, music, ad, level and spinner state left behind. The
 * constructor resets the shared statics, adds an AdsManager and runs Start once before capturing
 * output. Frame sets key, pointer and click, then sends Update before OnGUI, the same order as the
 * example host. Drawing checks read the rects the stub's GUI prints.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The code keeps static state, so the tests stay in one class and run one at a time.
public class SimpleGUITests
{
    readonly GameObject round = new();
    readonly AudioSource music;
    readonly StringWriter drawn = new();

    public SimpleGUITests()
    {
        Screen.width = 1000;
        Screen.height = 600;
        PlayerPrefs.SetString("SoundOn", "True");
        // These counters and flags are static and outlive a test, so each run starts them over;
        // Advertisement.isInitialized is set again by the AdsManager's Awake below.
        Advertisement.shown = InterstitialAd.shown = 0;
        Handheld.activityIndicatorStyle = AndroidActivityIndicatorStyle.DontShow;
        Handheld.activityIndicatorStarted = false;
        new GameObject().AddComponent<AdsManager>();
        music = round.AddComponent<AudioSource>();
        // The four style slots stay null, which the stub's GUI never reads.
        round.AddComponent<SimpleGUI>().skin = new GUISkin { customStyles = new GUIStyle[4] };
        round.SendMessage("Start");
        // Capturing starts after Start, so drawn holds only the frames a test runs.
        Console.SetOut(drawn);
    }

    void Frame(float x, float y, bool click = false, KeyCode key = KeyCode.None)
    {
        Input.keyDown = key;
        Event.current.mousePosition = new Vector2(x, y);
        Event.current.click = click;
        round.SendMessage("Update");
        round.SendMessage("OnGUI");
    }

    [Fact]
    public void StartClearsTheRound()
    {
        SimpleGUI.gameover = SimpleGUI.playerdeath = SimpleGUI.missioncomplete = SimpleGUI.victory = SimpleGUI.IsPause = true;
        BannerView.hidden = false;
        Time.timeScale = Screen.sleepTimeout = 0;
        round.SendMessage("Start");
        Assert.False(SimpleGUI.gameover || SimpleGUI.playerdeath || SimpleGUI.missioncomplete || SimpleGUI.victory || SimpleGUI.IsPause);
        Assert.Equal((true, 1f, SleepTimeout.NeverSleep, true), (BannerView.hidden, Time.timeScale, Screen.sleepTimeout, music.isPlaying));
    }

    [Fact]
    public void StartStopsTheMusicWhenSoundIsOffAndLeavesItWhenUnset()
    {
        PlayerPrefs.SetString("SoundOn", "False");
        round.SendMessage("Start");
        Assert.False(music.isPlaying);
        PlayerPrefs.SetString("SoundOn", "");
        music.Play();
        round.SendMessage("Start");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void EscapeTogglesPause()
    {
        Input.keyDown = KeyCode.Escape;
        round.SendMessage("Update");
        Assert.Equal((true, 0f, 0f), (SimpleGUI.IsPause, AudioListener.volume, Time.timeScale));
        round.SendMessage("Update");
        Assert.Equal((false, 1f, 1f), (SimpleGUI.IsPause, AudioListener.volume, Time.timeScale));
    }

    [Theory]
    [InlineData("False", true)]
    [InlineData("", false)]
    public void PauseButtonPausesOnlyWhenDualModeIsFalse(string dualMode, bool shown)
    {
        PlayerPrefs.SetString("DualMode", dualMode);
        Frame(50, 50, click: true);
        // The click at (50, 50) lies inside the expected pause button: 30 ≤ 50 < 100 across and 30
        // ≤ 50 < 98.98 down.
        Assert.Equal(shown, drawn.ToString().Contains("button (30, 30, 70, 68.98)"));
        Assert.Equal(shown, SimpleGUI.IsPause);
    }

    [Fact]
    public void PauseScreenShowsTheUnityAdAndEnlargesTheHoveredButton()
    {
        Frame(0, 0, key: KeyCode.Escape);
        // Time and volume go back to 1 here, so the zeros asserted after the next frame, with an
        // ad count of 2 from two paused frames, show the pause screen applies them on every paused
        // frame; the pointer at (260, 260) lies in the middle button, expected 150 wide instead of
        // 130.
        Time.timeScale = AudioListener.volume = 1;
        Frame(260, 260);
        Assert.Equal((2, 0, 0f, 0f), (Advertisement.shown, InterstitialAd.shown, Time.timeScale, AudioListener.volume));
        Assert.EndsWith("texture (0, 0, 1000, 600)\nbutton (590, 246, 130, 130)\nbutton (245, 243, 150, 150)\nbutton (420, 246, 130, 130)\n", drawn.ToString());
    }

    [Fact]
    public void PauseScreenShowsInterstitialsWhenUnityAdsIsNotReady()
    {
        Advertisement.isInitialized = false;
        Frame(0, 0, key: KeyCode.Escape);
        // Three paused frames give two interstitials: the ad loaded in Awake is shown, the second
        // call only reloads, the third shows again.
        Frame(0, 0);
        Frame(0, 0);
        Assert.Equal((0, 2), (Advertisement.shown, InterstitialAd.shown));
    }

    [Theory]
    [InlineData(600, null)]
    [InlineData(260, "Round")]
    [InlineData(430, "0")]
    [InlineData(600, null, "")]
    [InlineData(260, "Round", "")]
    public void PauseScreenButtonsEndThePause(float x, string level, string sound = "True")
    {
        PlayerPrefs.SetString("SoundOn", sound);
        Application.requestedLevel = null;
        Frame(0, 0, key: KeyCode.Escape);
        // Stopping the music first lets the check tell whether the button restarts it; x picks a
        // button by the spans in the hover test, 600 the one at 590, 260 the middle one, 430 the
        // one at 420.
        music.Stop();
        Frame(x, 260, click: true);
        Assert.Equal((false, 1f, 1f, level), (SimpleGUI.IsPause, Time.timeScale, AudioListener.volume, Application.requestedLevel));
        Assert.Equal(level != "0" && sound != "", music.isPlaying);
        Assert.Equal(level != null, Handheld.activityIndicatorStarted);
        Assert.Equal(level != null, Handheld.activityIndicatorStyle == AndroidActivityIndicatorStyle.Large);
    }
}
