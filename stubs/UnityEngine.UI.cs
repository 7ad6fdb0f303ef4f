// Stand-in for the engine's UI classes that the scripts call (the engine is not rebuilt).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
