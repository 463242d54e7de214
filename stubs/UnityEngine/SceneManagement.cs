// Stand-in for the Unity engine (not Unity's code): scene loading. A load happens at the end of the
// frame: every object but the DontDestroyOnLoad roots goes, and the host's builder makes the scene.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone => false;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.SledecaScena = sceneName; }
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return new AsyncOperation();
        }
        public static Scene GetActiveScene() => new Scene { name = Engine.AktivnaScena };
    }
}
