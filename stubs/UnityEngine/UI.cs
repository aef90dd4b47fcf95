// Stand-in for Unity's UI, events and event system (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems, UnityEngine.SceneManagement), not Unity itself: the controls hold
// their values, a toggle fires onValueChanged when it changes and switches off the others of its
// group, and nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { calls.Add(call); }

        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToList()) call(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class PointerEventData { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only named in the scripts' using directives.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
        public FontStyle fontStyle;
        public int fontSize = 14;
        public int resizeTextMaxSize = 40;

        /// <summary>One line height per line of text; nothing is wrapped.</summary>
        public float preferredHeight {
            get { return text.Length == 0 ? 0f : (text.Count(c => c == '\n') + 1) * fontSize * 1.15f; }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Outline : MonoBehaviour
    {
        public Color effectColor;
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors;

        /// <summary>
        /// Reads only the field here; Unity's version also returns false when a parent CanvasGroup
        /// blocks interaction.
        /// </summary>
        public bool IsInteractable() { return interactable; }
    }

    public class Button : Selectable { }

    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        public readonly ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        ToggleGroup toggleGroup;

        public ToggleGroup group {
            get { return toggleGroup; }
            set {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                value?.toggles.Add(this);
            }
        }

        public bool isOn {
            get { return on; }
            set {
                // A grouped toggle can always be switched off here; Unity keeps one toggle on when
                // its group does not allow switching off.
                if (on == value) return;
                on = value;
                if (value && group != null) {
                    foreach (Toggle other in group.toggles.Where(t => t != this)) other.isOn = false;
                }
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        float sliderValue;

        /// <summary>
        /// Clamps to a fixed 0 to 1 and raises no event, unlike Unity's Slider, which clamps to
        /// minValue and maxValue and fires onValueChanged.
        /// </summary>
        public float value { get { return sliderValue; } set { sliderValue = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class LayoutElement : MonoBehaviour
    {
        public float preferredHeight, minHeight;
    }
}
