// Stand-in for the FairyGUI UI library: events (EventDispatcher, EventListener, EventContext, InputEvent).
using System.Collections.Generic;

namespace FairyGUI
{
    public class InputEvent
    {
        public int touchId;
    }

    public class EventContext
    {
        /// <summary>The object the listener belongs to; null when that is not a GObject (Stage, Controller ...).</summary>
        public GObject sender { get; internal set; }
        public string type;
        public object data;
        public InputEvent inputEvent { get; internal set; }
        internal bool _defaultPrevented;

        public void PreventDefault() { _defaultPrevented = true; }
    }

    /// <summary>Holds the callbacks of one event type of one dispatcher.</summary>
    public class EventListener
    {
        readonly EventDispatcher _owner;
        readonly string _type;
        readonly List<EventCallback1> _callbacks1 = new List<EventCallback1>();
        readonly List<EventCallback0> _callbacks0 = new List<EventCallback0>();

        public EventListener(EventDispatcher owner, string type)
        {
            _owner = owner;
            _type = type;
        }

        internal bool isEmpty { get { return _callbacks1.Count == 0 && _callbacks0.Count == 0; } }

        public void Add(EventCallback1 callback)
        {
            if (!_callbacks1.Contains(callback)) _callbacks1.Add(callback);
        }

        public void Remove(EventCallback1 callback) { _callbacks1.Remove(callback); }

        public void Add(EventCallback0 callback)
        {
            if (!_callbacks0.Contains(callback)) _callbacks0.Add(callback);
        }

        public void Remove(EventCallback0 callback) { _callbacks0.Remove(callback); }

        public void Set(EventCallback1 callback)
        {
            Clear();
            if (callback != null) Add(callback);
        }

        public void Set(EventCallback0 callback)
        {
            Clear();
            if (callback != null) Add(callback);
        }

        public void Clear()
        {
            _callbacks1.Clear();
            _callbacks0.Clear();
        }

        public bool Call() { return Call(null); }

        /// <summary>A list listens to its items' onClick, so a called click on an item selects it too.</summary>
        public bool Call(object data)
        {
            if (_type == "onClick" && _owner is GObject item && item.parent is GList list) list.HandleClick(item);
            return _owner.DispatchEvent(_type, data);
        }

        /// <summary>Callbacks removed by an earlier callback of the same call are skipped.</summary>
        internal void CallInternal(EventContext context)
        {
            foreach (var cb in _callbacks1.ToArray())
                if (_callbacks1.Contains(cb)) cb(context);
            foreach (var cb in _callbacks0.ToArray())
                if (_callbacks0.Contains(cb)) cb();
        }
    }

    /// <summary>
    /// Base of every object that raises events. Bubbling goes up the parent chain given by
    /// BubbleParent and ends at the Stage.
    /// </summary>
    public class EventDispatcher
    {
        readonly Dictionary<string, EventListener> _listeners = new Dictionary<string, EventListener>();

        internal EventListener GetListener(string type)
        {
            EventListener l;
            if (!_listeners.TryGetValue(type, out l))
            {
                l = new EventListener(this, type);
                _listeners[type] = l;
            }
            return l;
        }

        internal EventListener TryGetListener(string type)
        {
            EventListener l;
            _listeners.TryGetValue(type, out l);
            return l;
        }

        internal virtual EventDispatcher BubbleParent { get { return null; } }

        internal void RemoveEventListeners() { _listeners.Clear(); }

        public bool hasEventListeners(string type)
        {
            var l = TryGetListener(type);
            return l != null && !l.isEmpty;
        }

        static GObject SenderOf(EventDispatcher d) { return d as GObject ?? (d as DisplayObject)?.gOwner; }

        public bool DispatchEvent(string type, object data)
        {
            var context = new EventContext { type = type, data = data, inputEvent = Stage.inst.lastInput };
            var l = TryGetListener(type);
            if (l != null)
            {
                context.sender = SenderOf(this);
                l.CallInternal(context);
            }
            return context._defaultPrevented;
        }

        internal bool DispatchEvent(string type) { return DispatchEvent(type, null); }

        /// <summary>Calls the listeners of this object, then of each parent up to the Stage.</summary>
        internal bool BubbleEvent(string type, object data)
        {
            var context = new EventContext { type = type, data = data, inputEvent = Stage.inst.lastInput };
            for (var d = this; d != null; d = d.BubbleParent)
            {
                var l = d.TryGetListener(type);
                if (l == null) continue;
                context.sender = SenderOf(d);
                l.CallInternal(context);
            }
            return context._defaultPrevented;
        }
    }
}
