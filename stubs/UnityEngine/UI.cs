// Stand-in for the Unity engine: UnityEngine.UI's Image, Text and Button, and the UnityEngine.Serialization namespace.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public Image image => GetComponent<Image>();

        /// <summary>
        /// This lacks RemoveListener and RemoveAllListeners, which Unity's UnityEvent has.
        /// </summary>
        public class ButtonClickedEvent
        {
            private Action calls;

            public void AddListener(Action call)
            {
                calls += call;
            }

            public void Invoke()
            {
                calls?.Invoke();
            }
        }
    }
}

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAsAttribute : Attribute
    {
    }
}
