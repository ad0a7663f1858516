// Stand-in for the Unity engine: scene loading, which takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.nextScene = sceneName; }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation { scene = sceneName };
            Host.loads.Add(op);
            return op;
        }

        public static Scene GetActiveScene() { return new Scene { name = Host.sceneName }; }
    }
}
