// Stand-in for the Unity engine's UI components (UnityEngine.UI): only the members that the game's
// scripts call. Nothing is drawn; an Image is blank.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic { }

    public class Button : Component
    {
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        internal override Component Clone(GameObject owner)
        {
            Button copy = (Button)base.Clone(owner);
            copy.onClick = new UnityEvent();
            return copy;
        }
    }

    public class Toggle : Component
    {
        bool on = true;

        public UnityEvent<bool> onValueChanged { get; private set; } = new UnityEvent<bool>();

        /// <summary>Setting a changed value calls the onValueChanged listeners with it.</summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) { return; }
                on = value;
                onValueChanged.Invoke(value);
            }
        }

        internal override Component Clone(GameObject owner)
        {
            Toggle copy = (Toggle)base.Clone(owner);
            copy.onValueChanged = new UnityEvent<bool>();
            return copy;
        }
    }

    public class Slider : Component
    {
        public float value { get; set; }
        public float maxValue { get; set; }
    }
}
