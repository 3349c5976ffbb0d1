// Stand-in for Unity's UI (UnityEngine.UI): the text and image the scripts set, and the button
// wiring that a scene makes and no script calls (a click, and a press for the shop's boxes).
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
        public Action onClick;
        public Action onPress;
    }
}
