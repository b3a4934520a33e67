// Stand-in for Unity's UI (Text, Slider, RawImage, CanvasGroup, Button), UnityEvent and the EventSystems pointer
// interfaces: nothing is drawn; each change a person would see is printed with the object's name.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        float a = 1;
        public float alpha
        {
            get => a;
            set { if (a != value) { a = value; Engine.Print($"{gameObject.name} {(value > 0 ? "shown" : "hidden")}"); } }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";
        public string text
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Engine.Print($"{gameObject.name}: \"{value?.Replace("\n", " ")}\"");
            }
        }
        internal override void OnEnabledChanged() => Engine.Print($"{gameObject.name} {(enabled ? "shown" : "hidden")}");
    }

    public class RawImage : Behaviour
    {
        Texture image;
        public Texture texture
        {
            get => image;
            set { if (image != value) { image = value; Engine.Print($"{gameObject.name} shows {value?.name}"); } }
        }
        internal override void OnEnabledChanged() => Engine.Print($"{gameObject.name} {(enabled ? "shown" : "hidden")}");
    }

    public class Slider : Behaviour
    {
        float v;
        public float normalizedValue
        {
            get => v;
            // Setting the value here only prints a line and raises no onValueChanged event. A
            // Unity Slider notifies its listeners when its value changes.
            set { value = Mathf.Clamp(value, 0, 1); if (v != value) { v = value; Engine.Print($"{gameObject.name} slider at {value:F2}"); } }
        }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}
