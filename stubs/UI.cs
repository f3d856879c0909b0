// Stand-in for the engine's UI package (UnityEngine.UI) and its events (UnityEngine.Events):
// buttons, toggles and toggle groups with their listeners, and images. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.RemoveAll(l => l == call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var listener in listeners.ToList()) listener(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.RemoveAll(l => l == call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg0) { foreach (var listener in listeners.ToList()) listener(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        /// <summary>
        /// Unlike Unity's Button, nothing here reacts to pointer clicks, so onClick runs only when
        /// Invoke is called.
        /// </summary>
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : Behaviour
    {
        bool on;
        ToggleGroup toggleGroup;
        public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool>();

        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                value?.toggles.Add(this);
            }
        }

        /// <summary>A change tells the group, which turns the others off, then raises onValueChanged.</summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                // Unity also needs the group to be active and enabled before applying the group
                // rule; this stub checks only that the toggle's object is active in the hierarchy.
                if (toggleGroup != null && gameObject.activeInHierarchy && (on || (!toggleGroup.AnyTogglesOn() && !toggleGroup.allowSwitchOff)))
                {
                    on = true;
                    toggleGroup.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(on);
            }
        }
    }

    public class ToggleGroup : Behaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff;
        public bool AnyTogglesOn() => toggles.Any(t => t.isOn);

        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (var other in toggles.Where(t => t != toggle).ToList()) other.isOn = false;
        }
    }
}
