// Stand-in for the Unity engine's services: time, keys, application, screen, saved values, log,
// resources, scenes and attributes. See README.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>1/30 s times timeScale, fixed for the frame.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { Space, Escape, D, F1, F2, F3, F4 }

    public static class Input
    {
        /// <summary>True in the one frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static int targetFrameRate;

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void Quit() { Engine.Quit = true; }

        /// <summary>The host makes scene n at the end of the frame.</summary>
        public static void LoadLevel(int n) { Engine.sceneToLoad = n; }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    /// <summary>Saved values, in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Resources
    {
        /// <summary>The art is missing: a blank placeholder named by the path.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal int scene;
        public bool allowSceneActivation = true;
    }

    public class SerializeField : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class HideInInspector : Attribute { }
    public class ExecuteInEditMode : Attribute { }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    /// <summary>Stand-in for the Android side: the activity records each call.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName) { Engine.AndroidCalls.Add(methodName); }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.Scene }; }

        /// <summary>The host makes the scene at the end of the first frame that allows it.</summary>
        public static AsyncOperation LoadSceneAsync(int n)
        {
            Engine.asyncLoad = new AsyncOperation { scene = n };
            return Engine.asyncLoad;
        }
    }
}
