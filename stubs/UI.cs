// Plain stand-in for Unity's UI (UnityEngine.Canvas and UnityEngine.UI): nothing is drawn; each
// element only keeps the state that the scripts set.
namespace UnityEngine
{
    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
