// Stand-in for the Unity engine: SceneManager, building the scenes that the host registers by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string pending;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>
        /// Nothing is returned, and the load runs at the end of the current RunFrame rather than
        /// over later frames as in Unity.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            pending = sceneName;
        }

        internal static void LoadPending()
        {
            if (pending != null)
            {
                LoadScene(pending);
            }
        }

        /// <summary>
        /// The old scene is destroyed and the new one built at once, while Unity finishes this load
        /// in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pending = null;
            if (!scenes.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded");
                return;
            }
            Physics2D.Clear();
            foreach (GameObject gameObject in GameObject.scene.ToList())
            {
                Object.DestroyNow(gameObject);
            }
            Object.pendingDestroy.Clear();
            Coroutine.running.Clear();
            scenes[sceneName]();
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                behaviour.Message("Awake");
            }
        }
    }
}
