// Stand-in for the Unity engine's player loop: the caller says when a scene is laid out anew and when a frame
// passes. Start runs once before a script's first Update; a coroutine resumes once its wait has passed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

        /// <summary>Drops every object and coroutine, as loading a scene does.</summary>
        public static void NewScene()
        {
            scene.Clear();
            waiting.Clear();
        }

        /// <summary>
        /// Lays one object out as a scene load does: built inactive, given the script and the fields that the
        /// inspector sets, then activated (Awake, OnEnable) when the scene has it active.
        /// </summary>
        public static T Load<T>(string name, Action<T> fields = null, bool active = true) where T : Component, new()
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            T component = go.AddComponent<T>();
            if (fields != null)
                fields(component);
            go.SetActive(active);
            return component;
        }

        /// <summary>
        /// One frame of the given length: Start and Update on the enabled scripts of active objects, then each
        /// coroutine whose wait has passed, counted from the frame that started it.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            KeyValuePair<float, IEnumerator>[] started = waiting.ToArray();
            waiting.Clear();
            foreach (GameObject go in scene.ToArray())
                if (go.activeSelf)
                    foreach (MonoBehaviour b in go.Components<MonoBehaviour>())
                        if (b.enabled)
                            b.Tick();
            foreach (KeyValuePair<float, IEnumerator> routine in started)
            {
                if (routine.Key > deltaTime)
                    waiting.Add(new KeyValuePair<float, IEnumerator>(routine.Key - deltaTime, routine.Value));
                else
                    Resume(routine.Value);
            }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                waiting.Add(new KeyValuePair<float, IEnumerator>(wait == null ? 0 : wait.seconds, routine));
            }
        }
    }
}
