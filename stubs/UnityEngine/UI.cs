// Stand-in for the Unity engine's UI: components that keep what the scripts set on them.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite overrideSprite;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Button : Behaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Text : Behaviour
    {
        public string text;
        public Font font;
    }
}
