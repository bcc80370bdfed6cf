using System;
using System.Collections.Generic;

/// <summary>
/// Static event hub by event name. Broadcasting an event that has no listener, removing a listener
/// from an event that has no entry, and mixing signatures under one name are errors.
/// </summary>
public static class Messenger
{
    public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

    public static void AddListener<T, U>(string eventType, Action<T, U> handler)
    {
        AddDelegate(eventType, handler);
    }

    public static void AddListener<T, U, V>(string eventType, Action<T, U, V> handler)
    {
        AddDelegate(eventType, handler);
    }

    /// <summary>
    /// The event leaves the table when its last listener goes.
    /// </summary>
    public static void RemoveListener<T, U>(string eventType, Action<T, U> handler)
    {
        Delegate rest = Delegate.Remove(GetListeners<Action<T, U>>(eventType), handler);
        if (rest == null)
        { eventTable.Remove(eventType); }
        else
        { eventTable[eventType] = rest; }
    }

    public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
    {
        GetListeners<Action<T, U>>(eventType)(arg1, arg2);
    }

    public static void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
    {
        GetListeners<Action<T, U, V>>(eventType)(arg1, arg2, arg3);
    }

    private static void AddDelegate(string eventType, Delegate handler)
    {
        Delegate listeners;
        eventTable.TryGetValue(eventType, out listeners);
        // Combine throws when the event's listeners are of another signature.
        eventTable[eventType] = Delegate.Combine(listeners, handler);
    }

    private static TDelegate GetListeners<TDelegate>(string eventType) where TDelegate : Delegate
    {
        Delegate listeners;
        if (!eventTable.TryGetValue(eventType, out listeners))
        { throw new InvalidOperationException("Messenger: event '" + eventType + "' has no listener"); }
        TDelegate typed = listeners as TDelegate;
        if (typed == null)
        { throw new InvalidOperationException("Messenger: event '" + eventType + "' has listeners of type " + listeners.GetType() + ", not " + typeof(TDelegate)); }
        return typed;
    }
}
