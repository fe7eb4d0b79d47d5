/*
 * Provides a global publish/subscribe hub keyed by event name. A lazily built singleton maps each
 * name to an EmEvent listener list and is pre-filled with one entry per EType value. Static Add,
 * Remove, Clear and Invoke calls route to the matching list. The enum overloads expect the entry
 * to exist, while the string overloads create an empty entry on demand, so an unknown name never
 * throws. Listeners take no arguments, so any data they need must be read from elsewhere.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventManager
{
    public enum EType
    {
        ZeroTime_Out,
        AttributeChange,
        BulletinChange,
        DrugChange,
        NewChat,
        NewMail_Received,
        Mail_StateChanged,
        LevelUp,
        //switch instance map
        InstanceMapChange,
        ItemChangeChange,
    }

    private static EventManager singleton;
    private Dictionary<string, EmEvent> _eventDict;
    private Dictionary<string, List<Action<object>>> _selfEvet;

    public static EventManager Singleton
    {
        get
        {
            if (singleton == null)
            {
                singleton = new EventManager();
                singleton._eventDict = new Dictionary<string, EmEvent>();
                singleton._selfEvet = new Dictionary<string, List<Action<object>>>();
                singleton.InitManager();
                Debug.Log("init event manager");
            }


            return singleton;
        }
    }

    void InitManager()
    {
        // Registering every EType name up front is why the enum overloads can index the dictionary
        // directly. A string equal to an enum name, such as "LevelUp", reaches the same listener
        // list.
        foreach (var e in Enum.GetValues(typeof(EType)))
        {
            _eventDict.Add(e.ToString(), new EmEvent());
        }
    }
    public static void Add(EventManager.EType eventType, Action listener)
    {
        Singleton._eventDict[eventType.ToString()].AddListener(listener);
    }

    public static void Add(string eventType, Action listener)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }
        Singleton._eventDict[eventType].AddListener(listener);
    }

    public static void Remove(EventManager.EType eventType, Action listener)
    {
        Singleton._eventDict[eventType.ToString()].RemoveListener(listener);
    }

    public static void Remove(string eventType, Action listener)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }
        Singleton._eventDict[eventType].RemoveListener(listener);
    }

    public static void Clear(EventManager.EType eventType)
    {
        Singleton._eventDict[eventType.ToString()].ClearListener();
    }

    public static void Clear(string eventType)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }
        Singleton._eventDict[eventType].ClearListener();
    }

    public static void Invoke(EventManager.EType eventType)
    {
        Singleton._eventDict[eventType.ToString()].Invoke();
    }

    public static void Invoke(string eventType)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }
        Singleton._eventDict[eventType].Invoke();
    }
}

/// <summary>
/// An ordered, duplicate-free list of parameterless callbacks for one event name.
/// </summary>
public class EmEvent
{
    List<Action> _allListener;
    public EmEvent()
    {
        _allListener = new List<Action>();
    }

    public void AddListener(Action listener)
    {
        // Duplicate adds are ignored, so a listener registered twice still runs once per Invoke
        // and is removed by a single Remove.
        if (_allListener.Contains(listener))
        {
            return;
        }
        _allListener.Add(listener);
    }

    public void RemoveListener(Action listener)
    {
        if (!_allListener.Contains(listener))
        {
            return;
        }
        _allListener.Remove(listener);
    }

    public void ClearListener()
    {
        _allListener.Clear();
    }

    public void Invoke()
    {
        // The loop iterates over a snapshot, so listeners can add or remove listeners, including
        // themselves, during the call without breaking it. Those changes take effect on the next
        // Invoke.
        foreach (var l in _allListener.ToArray())
        {
            if (l != null)
            {
                l();
            }
        }
    }
}
