// Stand-in for Unity's scene management: the active scene's name; a load destroys what DontDestroyOnLoad
// did not keep and sends OnLevelWasLoaded. Scenes are not written, so a loaded scene has no content.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene s_pActive = new Scene { name = "Boot" };
        static readonly List<string> s_pIndices = new List<string> { "Boot" };

        public static Scene GetActiveScene() { return s_pActive; }
        internal static void SetActive(string name) { s_pActive = new Scene { name = name }; }

        static int IndexOf(string name)
        {
            if (!s_pIndices.Contains(name)) s_pIndices.Add(name);
            return s_pIndices.IndexOf(name);
        }

        /// The load happens at the end of the current frame, as in the engine.
        public static void LoadScene(string sceneName)
        {
            int index = IndexOf(sceneName);
            Engine.s_pPendingSceneLoad = () => Engine.LoadScene(sceneName, index);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            int index = IndexOf(sceneName);
            AsyncOperation op = new AsyncOperation();
            op.m_pActivate = () => Engine.LoadScene(sceneName, index);
            Engine.AtEndOfFrame(op.Complete);
            return op;
        }
    }
}
