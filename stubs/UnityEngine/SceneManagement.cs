// Stand-in for the Unity engine's scene loading. The build's scene list is the host's data.
// Loading a scene makes it the active one at the end of the frame and destroys the old scene's
// objects; no scene file is read, so the new scene starts empty.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static string[] buildScenes = new string[0];
        static Scene active;
        static string pending;
        static AsyncOperation pendingOperation;

        internal static void Reset(string[] scenes)
        {
            objects.Clear();
            buildScenes = scenes;
            pending = null;
            active = new Scene { name = scenes.Length > 0 ? scenes[0] : "", buildIndex = scenes.Length > 0 ? 0 : -1 };
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => pending = sceneName;

        public static void LoadScene(int sceneBuildIndex) => pending = buildScenes[sceneBuildIndex];

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return pendingOperation = new AsyncOperation();
        }

        internal static void FinishLoad()
        {
            if (pending == null) return;
            foreach (var go in objects.ToArray()) Object.Destroy(go);
            Engine.Destroys();
            active = new Scene { name = pending, buildIndex = Array.IndexOf(buildScenes, pending) };
            pending = null;
            if (pendingOperation != null) pendingOperation.isDone = true;
            pendingOperation = null;
        }
    }
}
