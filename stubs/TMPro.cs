// A plain stand-in for the engine's UI text: only the text it shows.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
