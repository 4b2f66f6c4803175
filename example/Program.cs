// Plays the engine's part; see the README.
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

Screen.width = 1000;
Screen.height = 600;
foreach (var pref in args)
{
    // Each argument is a key=value player pref, set before any component wakes; splitting at the
    // first '=' keeps any later '=' in the value.
    var pair = pref.Split('=', 2);
    PlayerPrefs.SetString(pair[0], pair[1]);
}
new GameObject().AddComponent<AdsManager>();
var round = new GameObject();
var music = round.AddComponent<AudioSource>();
var gui = round.AddComponent<SimpleGUI>();
gui.skin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
gui.pauseBgTex = new Texture();
gui.Pausebtn = new Texture();
round.SendMessage("Start");
string line;
while ((line = Console.ReadLine()) != null)
{
    // A line is one frame: a first word of escape presses Escape, click sets the click, and a line
    // of exactly three words also moves the pointer to words 1 and 2; Update then OnGUI run and
    // the shared state is printed.
    var words = line.Split(' ');
    Input.keyDown = words[0] == "escape" ? KeyCode.Escape : KeyCode.None;
    Event.current.click = words[0] == "click";
    if (words.Length == 3)
    {
        Event.current.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
    }
    round.SendMessage("Update");
    round.SendMessage("OnGUI");
    Console.WriteLine($"paused={SimpleGUI.IsPause} timeScale={Time.timeScale} volume={AudioListener.volume} music={music.isPlaying} level={Application.requestedLevel} spinner={Handheld.activityIndicatorStarted} unityAds={Advertisement.shown} interstitials={InterstitialAd.shown} bannerHidden={BannerView.hidden}");
}
