// Stand-in for the Unity engine: only the members this project calls.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string Loaded;

        public static void LoadScene(string name)
        {
            Loaded = name;
            Console.WriteLine("Loaded scene " + name);
        }
    }
}
