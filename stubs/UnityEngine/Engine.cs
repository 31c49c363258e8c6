// Stands in for the Unity engine: the scene that plays, its frame loop and scene loads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        // The scenes by name; each builds its objects in code.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static string SceneName;
        public static bool Quit;
        internal static readonly List<(MonoBehaviour target, string method, float time)> Invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<GameObject> Doomed = new List<GameObject>();
        internal static string NextScene;

        public static GameObject Player => GameObject.FindGameObjectsWithTag("Player").FirstOrDefault();

        public static void Load(string name)
        {
            Objects.Clear();
            Invokes.Clear();
            SceneName = name;
            Console.WriteLine("scene " + name);
            Scenes[name]();
            StartScripts();
        }

        // One frame: Start for new scripts, the player's touch, Update, due Invokes, then destroys and a scene load.
        public static void Frame(KeyCode key = KeyCode.None, GameObject touched = null)
        {
            Input.key = key;
            // Every frame is a fixed sixtieth of a second times timeScale, whereas Unity uses the
            // real elapsed time.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            StartScripts();
            if (touched != null)
            {
                var hit = new ControllerColliderHit { gameObject = touched };
                foreach (var script in Player.components.OfType<MonoBehaviour>())
                    script.Call("OnControllerColliderHit", hit);
            }
            foreach (var script in Scripts())
                script.Call("Update");
            foreach (var call in Invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
            {
                Invokes.Remove(call);
                call.target.Call(call.method);
            }
            foreach (var obj in Doomed)
                Remove(obj);
            Doomed.Clear();
            Input.key = KeyCode.None;
            if (NextScene == null) return;
            var next = NextScene;
            NextScene = null;
            Load(next);
        }

        // Takes an object out of the scene with its children and pending Invokes: a destroy, or a prefab kept aside.
        public static void Remove(GameObject obj)
        {
            Objects.Remove(obj);
            Invokes.RemoveAll(i => i.target.gameObject == obj);
            foreach (var child in obj.transform.children)
                Remove(child.gameObject);
        }

        static void StartScripts()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(s => s.enabled).ToList();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.NextScene = sceneName;
        }
    }
}
