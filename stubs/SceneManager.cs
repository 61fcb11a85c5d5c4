// A plain stand-in for the engine's scene manager, with the frame loop the engine runs natively.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<GameObject> objects = new();
    public static Action<int> build;
    static int? sceneAsked;

    public static void LoadScene(int sceneBuildIndex) => sceneAsked = sceneBuildIndex;

    // A scene asked for loads once the frame is over, keeping only DontDestroyOnLoad's objects.
    public static void Frame()
    {
        if (sceneAsked is int scene)
        {
            sceneAsked = null;
            objects.RemoveAll(o => !o.kept);
            build(scene);
        }
        foreach (var b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.gameObject.activeSelf))
        {
            b.Tick();
        }
    }
}
