// The start: does the engine's part, building the scenes as the editor would, a frame a line.
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        // The callback must be set before the first frame, since a scene asked for by LoadScene is
        // only built when SceneManager.Frame runs.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        // The empty first line builds scene 0 and ticks it before any input is read; the loop
        // stops at end of input or after Quit, dropping the line read just after it.
        for (var line = ""; line != null && !Application.quitAsked; line = Console.ReadLine())
        {
            Console.Write(Frame(line));
        }
    }

    static void Build(int scene)
    {
        if (scene == 0)
        {
            new GameObject("gameManager").AddComponent<GameManagerScript>();
            var title = new GameObject("title");
            title.AddComponent<TextGoBrr>().text = title.AddComponent<TextMeshProUGUI>();
            return;
        }
        var pointer = new GameObject("pointer");
        pointer.AddComponent<MeshRenderer>();
        var checker = pointer.AddComponent<AxisChecker>();
        checker.cacoPog = new GameObject("cacoPog");
        checker.cacoPog.AddComponent<CacoPog>().pointer = pointer;
        checker.xAxis = Text("xAxis");
        checker.yAxis = Text("yAxis");
        checker.xAxisResultInTics = Text("xAxisResultInTics");
        checker.yAxisResultInTics = Text("yAxisResultInTics");
        checker.percentageText = Text("percentageText");
    }

    static TextMeshProUGUI Text(string name) => new GameObject(name).AddComponent<TextMeshProUGUI>();

    // Name=value sets an axis, a key name presses it; returns what the screen shows.
    public static string Frame(string line)
    {
        // Pressed keys last one frame, but axes are never cleared, so an axis keeps its last value
        // until a line sets it again.
        Input.down.Clear();
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var pair = word.Split('=');
            if (pair.Length == 2)
            {
                Input.axes[pair[0]] = float.Parse(pair[1]);
            }
            else
            {
                // Any word without exactly one '=' must be a KeyCode name, else Enum.Parse throws.
                Input.down.Add(Enum.Parse<KeyCode>(word));
            }
        }
        SceneManager.Frame();
        var screen = "";
        foreach (var o in SceneManager.objects.Where(o => o.activeSelf && o.name != "gameManager"))
        {
            // An object without a renderer gets no suffix, since null == false is false; a
            // disabled renderer adds ', mesh hidden' after the position.
            var hidden = o.GetComponent<MeshRenderer>()?.enabled == false ? ", mesh hidden" : "";
            screen += $"{o.name}: {o.GetComponent<TextMeshProUGUI>()?.text ?? o.transform.position + hidden}\n";
        }
        return screen + "\n";
    }
}
