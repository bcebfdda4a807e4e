// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// The namespaces UnityEngine.SceneManagement and UnityEngine.UI are imported by the scripts (RenderQueueModifier)
// without using their types; SceneManager forwards to Application's level loading.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded => true;
        public GameObject[] GetRootGameObjects() => EngineLoop.RootObjects;
    }
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName, buildIndex = Application.loadedLevel };
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
        public static void LoadScene(int index) => Application.LoadLevel(index);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Application.LoadLevelAsync(sceneName);
        public static AsyncOperation LoadSceneAsync(int index) => Application.LoadLevelAsync(index);
    }
}

namespace UnityEngine.UI
{
    // uGUI is not used by the game (its screens are NGUI); this only gives the imported namespace a member.
    public abstract class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
    }
}
