// Stand-in for the Unity engine (not Unity itself): time, input, scenes, saved settings, the
// screen and GUI drawing, with Unity's names and meaning. The host feeds input through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
        public static int touchCount => Engine.touches.Count;
        public static Touch[] touches => Engine.touches.ToArray();
    }

    // Unity's physics settings: the gravity is a project setting, which the host sets.
    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Engine.levelToLoad = index;

        public static void Quit() => Engine.quit = true;

        public static void OpenURL(string url) => Engine.Out.WriteLine("open " + url);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 480;
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) => Engine.draws.Add((position, image));
    }
}
