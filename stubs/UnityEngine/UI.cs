// Stand-in for the Unity engine: the UI components and the scene loading that the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Filled by the host: each builds the objects of the scene at its index.
        public static System.Action[] scenes;

        /// <summary>
        /// Loads now; Unity finishes next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            scenes[sceneBuildIndex]();
            Engine.StartAll();
        }
    }
}
