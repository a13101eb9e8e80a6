// Stand-in for the Unity engine, which cannot run here: only the members that the game and its
// console host call, each keeping what it was set to. It renders, animates and plays nothing.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that loading a scene fills in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Base of the scripts; the host calls their messages (Awake, Start, Update, OnDestroy) by name.
    /// </summary>
    public class MonoBehaviour
    {
        public void SendMessage(string methodName)
        {
            var method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, null);
        }
    }

    /// <summary>
    /// Keeps the parameters and speed it was given; a trigger stays set until it is reset.
    /// </summary>
    public class Animator
    {
        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public float speed = 1f;

        public void SetBool(string name, bool value)
        {
            this.parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return this.parameters.TryGetValue(name, out var value) && value;
        }

        public void SetTrigger(string name)
        {
            this.SetBool(name, true);
        }

        public void ResetTrigger(string name)
        {
            this.SetBool(name, false);
        }
    }

    /// <summary>
    /// Plays until it is stopped, as a clip plays until its end.
    /// </summary>
    public class AudioSource
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Stop()
        {
            this.isPlaying = false;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>
    /// Calls its listeners in the order they were added.
    /// </summary>
    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction listener)
        {
            this.listeners.Add(listener);
        }

        public void Invoke()
        {
            foreach (var listener in this.listeners.ToArray()) listener();
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A button is clicked by invoking its onClick event.
    /// </summary>
    public class Button
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads nothing: it keeps the build index of the last scene asked for.
    /// </summary>
    public static class SceneManager
    {
        public static int RequestedBuildIndex { get; private set; } = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            RequestedBuildIndex = sceneBuildIndex;
        }
    }
}
