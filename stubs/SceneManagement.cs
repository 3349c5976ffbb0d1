// Stand-in for Unity's scene loading (UnityEngine.SceneManagement).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame the current scene's objects go and the named scene is built.
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
