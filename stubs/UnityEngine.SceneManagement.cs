/*
 * Stand-in for Unity's scene management, not the engine itself: scenes by name. Loading one makes it
 * the active scene and removes every object not kept by DontDestroyOnLoad; the host then builds the
 * new scene's objects.
 */
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.scene };
        }

        public static void LoadScene(string sceneName)
        {
            Host.scene = sceneName;
            Host.objects.RemoveAll(o => !o.kept);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation(sceneName);
            Host.loading.Add(operation);
            return operation;
        }
    }
}
