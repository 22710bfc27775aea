// Stand-in for Unity's SceneManagement: a plain holder of the active scene's name. Loading a scene makes it the active one and raises
// sceneLoaded/activeSceneChanged; a single-mode load first destroys every root GameObject not marked DontDestroyOnLoad, an additive one
// keeps them all; no objects are created (there are no scene files).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int handleValue;
        internal string nameValue;
        public string name { get { return nameValue; } }
        public bool IsValid() { return handleValue != 0; }
        /// <summary>
        /// This gives every live root object, whatever its scene, unlike Unity, which gives only
        /// this scene's roots.
        /// </summary>
        public GameObject[] GetRootGameObjects() { return Engine.LiveObjects().FindAll(g => g.transform.parent == null).ToArray(); }
        public static bool operator ==(Scene a, Scene b) { return a.handleValue == b.handleValue; }
        public static bool operator !=(Scene a, Scene b) { return a.handleValue != b.handleValue; }
        public override bool Equals(object o) { return o is Scene && (Scene)o == this; }
        public override int GetHashCode() { return handleValue; }
    }

    public static class SceneManager
    {
        static readonly List<string> names = new List<string>();
        static Scene active;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        internal static void ResetScenes()
        {
            names.Clear(); sceneLoaded = null; activeSceneChanged = null;
            active = Make("Main");
        }
        static Scene Make(string name)
        {
            int i = names.IndexOf(name);
            if (i < 0) { names.Add(name); i = names.Count - 1; }
            return new Scene { handleValue = i + 1, nameValue = name };
        }
        public static Scene GetActiveScene() { if (!active.IsValid()) active = Make("Main"); return active; }
        static void Activate(Scene s, LoadSceneMode mode)
        {
            var old = active;
            if (mode == LoadSceneMode.Single)
                foreach (var go in old.GetRootGameObjects()) if (!go.dontDestroyOnLoad) Engine.DestroyNow(go);
            active = s;
            if (sceneLoaded != null) sceneLoaded(s, mode);
            if (old != s && activeSceneChanged != null) activeSceneChanged(old, s);
        }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Activate(Make(sceneName), mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        /// <summary>Done on the next frame once allowSceneActivation is true (progress stays 0.9 while it is false); the scene becomes active then.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            int startFrame = Time.frameCount;
            op.doneCheck = () => op.allowSceneActivation && Time.frameCount > startFrame;
            // Progress is fixed at 0.9 here, where Unity counts up from 0 while loading.
            op.progressCheck = () => 0.9f;
            var s = Make(sceneName);
            op.onDone = () => Activate(s, mode);
            return op;
        }
    }
}
