// Stand-in for the Unity engine's UI text and scene loading: see Engine.cs.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Empties the scene, so the host can build the next level.</summary>
        public static void LoadScene(string sceneName) => GameObject.Clear();
    }
}
