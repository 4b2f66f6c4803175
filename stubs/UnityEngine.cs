// Stand-in for the Unity engine, which cannot run here. The host sets the screen, key and pointer
// and calls Start, Update and OnGUI by SendMessage; GUI calls print the rect they draw.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class GameObject
{
    readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Components without the method are skipped silently, while Unity's SendMessage by default
    /// logs an error when no component has a receiver.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(component => Call(component, methodName));

    static void Call(Component component, string methodName) => component.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        ?.Invoke(component, null);
}

public class AudioSource : Component
{
    public bool isPlaying;

    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public static class AudioListener
{
    public static float volume = 1;
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Screen
{
    /// <summary>
    /// Width and height are plain fields so the host can set them; in Unity they are read-only.
    /// </summary>
    public static int width, height, sleepTimeout;
}

public static class SleepTimeout
{
    public const int NeverSleep = -1;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, string> values = new();

    public static string GetString(string key) => values.GetValueOrDefault(key, "");
    public static void SetString(string key, string value) => values[key] = value;
}

public enum KeyCode
{
    None,
    Escape
}

public static class Input
{
    public static KeyCode keyDown;

    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public class Event
{
    public static Event current = new();
    public Vector2 mousePosition;
    public bool click;
}

public record struct Vector2(float x, float y);

public struct Rect(float x, float y, float width, float height)
{
    public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    public override string ToString() => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
}

public class Texture
{
}

public class GUIStyle
{
}

public class GUISkin
{
    public GUIStyle[] customStyles;
}

public static class GUI
{
    public static GUISkin skin;

    /// <summary>
    /// The image is dropped and the button is printed as an empty text button, while Unity draws
    /// the texture on it.
    /// </summary>
    public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, "", style);

    public static bool Button(Rect position, string text, GUIStyle style)
    {
        Console.WriteLine($"button {position}");
        return Event.current.click && position.Contains(Event.current.mousePosition);
    }

    public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"texture {position}");
}

public static class Application
{
    public static string loadedLevelName = "Round";
    public static string requestedLevel;

    /// <summary>
    /// Both overloads only record the request, while Unity loads the scene.
    /// </summary>
    public static void LoadLevel(string name) => requestedLevel = name;
    public static void LoadLevel(int index) => requestedLevel = index.ToString();
}

public enum AndroidActivityIndicatorStyle
{
    DontShow,
    Large
}

public static class Handheld
{
    public static AndroidActivityIndicatorStyle activityIndicatorStyle;
    public static bool activityIndicatorStarted;

    public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => activityIndicatorStyle = style;
    public static void StartActivityIndicator() => activityIndicatorStarted = true;
}

