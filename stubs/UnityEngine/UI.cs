// A stand-in for the Unity engine's UI text: it keeps its text; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
