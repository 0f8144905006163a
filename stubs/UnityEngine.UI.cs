// Stand-in for Unity's UI components and UnityEvent: the members that src/ calls.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color32 color;
    }

    public class Image : Component
    {
        public enum Type { Simple, Filled }

        public Type type;
        public Color32 color = new Color32(255, 255, 255, 255);
        float fill = 1f;

        /// <summary>Clamped to 0..1, as Unity does.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new();
    }

    public class Toggle : Component
    {
        /// <summary>
        /// This is a plain field in this stub, unlike Unity's Toggle, whose isOn setter also fires
        /// onValueChanged.
        /// </summary>
        public bool isOn;
    }
}
