// A plain stand-in for the Unity engine: only the members that src/ and the start call.
using System.Collections;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public bool kept;
    public Transform transform = new();
    public List<Component> components = new();

    // As in the engine, a new object joins the loaded scene.
    public GameObject(string name)
    {
        this.name = name;
        SceneManager.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    List<IEnumerator> routines = new();

    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

    public void StartCoroutine(IEnumerator routine) => routines.Add(routine);

    // Start before the first Update, then the coroutines that are due.
    internal void Tick()
    {
        if (!started)
        {
            started = true;
            Call("Start");
        }
        Call("Update");
        routines.RemoveAll(r => !(r.Current is WaitForSecondsRealtime w && w.keepWaiting) && !r.MoveNext());
    }

    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class WaitForSecondsRealtime(float seconds)
{
    DateTime until = DateTime.Now.AddSeconds(seconds);
    public bool keepWaiting => DateTime.Now < until;
}

public class Transform
{
    public Vector3 position;
}

public record struct Vector3(float x, float y, float z)
{
    public override string ToString() => $"({x}, {y}, {z})";
}

public class MeshRenderer : Component
{
    public bool enabled = true;
}

public enum KeyCode { S, Space, Escape }

// The controller and keyboard: the start sets what they read from the typed line.
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> down = new();
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public static class Mathf
{
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static float Sqrt(float f) => MathF.Sqrt(f);
}

// There is no renderer, so a screenshot is a blank 1x1 placeholder PNG.
public static class ScreenCapture
{
    public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
}

public static class Application
{
    public static bool quitAsked;
    public static void Quit() => quitAsked = true;
}
