// Stand-in for the Unity engine (UnityEngine), which can't be had outside Unity: only the members this
// project calls, plus the host's part that Unity itself does (running frames, destroying objects).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Like Unity: destroying a GameObject destroys its components; each gets OnDestroy.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.Components.ToList().ForEach(Destroy);
                GameObject.Live.Remove(go);
            }
            else if (obj is Component component && component.gameObject.Components.Remove(component))
            {
                component.SendMessage("OnDestroy");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // Unity calls its messages (Awake, Start, Update, OnDestroy) whatever their access.
        internal void SendMessage(string name)
        {
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(this, null);
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Started;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();

        public GameObject()
        {
            Live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            component.SendMessage("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        // The host's part: one frame of every live GameObject, Start before a behaviour's first Update.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            foreach (var behaviour in Live.ToList().SelectMany(go => go.Components.ToList()).OfType<MonoBehaviour>())
            {
                if (!behaviour.Started)
                {
                    behaviour.Started = true;
                    behaviour.SendMessage("Start");
                }
                behaviour.SendMessage("Update");
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine($"WARNING: {message}");
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
