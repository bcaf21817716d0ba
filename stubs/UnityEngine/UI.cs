// Stand-in of the engine's UI, events and event system (not the engine): images, buttons, event
// triggers and the pointer handler interfaces that the host's taps reach.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    /// <summary>
    /// Imitates the engine's events, pointer handlers, image and button, enough for the host's taps
    /// to run button and trigger callbacks.
    /// </summary>
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke() { foreach (UnityAction call in listeners.ToList()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners.ToList()) call(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public enum EventTriggerType
    {
        PointerEnter,
        PointerExit,
        PointerDown,
        PointerUp,
        PointerClick
    }

    /// <summary>Runs its entries' callbacks for the pointer events they name.</summary>
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        public class TriggerEvent : Events.UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();

        /// <summary>
        /// Unity's EventTrigger also handles enter, exit, drag and other events. This stub only
        /// answers down, up and click, so PointerEnter and PointerExit entries never run.
        /// </summary>
        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry entry in triggers.Where(e => e.eventID == id).ToList()) entry.callback.Invoke(eventData);
        }

        public void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }

        public void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }

        public void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;

        /// <summary>
        /// Empty in this stub, whereas Unity resizes the image's rect to the sprite's native size.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    /// <summary>
    /// On click, calls the placeholder's Type.Method on the nearest such component (up the
    /// hierarchy, then the scene), then the listeners added by code.
    /// </summary>
    public class Button : Behaviour, IPointerClickHandler, IConfigurable
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        internal List<string> calls = new List<string>();
        [NonSerialized] ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return clicked; } }

        void IConfigurable.Configure(string setting) { calls = setting.Split(',').ToList(); }

        public void OnPointerClick(PointerEventData eventData)
        {
            foreach (string call in calls)
            {
                int dot = call.LastIndexOf('.');
                Type type = Placeholder.FindType(call.Substring(0, dot));
                Component target = null;
                for (Transform t = transform; t != null && target == null; t = t.parent) target = t.gameObject.GetComponent(type);
                if (target == null)
                    target = Engine.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
                if (target == null) throw new InvalidOperationException("No " + type.Name + " for " + name);
                MethodInfo method = type.GetMethod(call.Substring(dot + 1), Type.EmptyTypes);
                try
                {
                    method.Invoke(target, null);
                }
                catch (TargetInvocationException e)
                {
                    Stubs.Host.Report(e.InnerException);
                }
            }
            onClick.Invoke();
        }
    }
}
