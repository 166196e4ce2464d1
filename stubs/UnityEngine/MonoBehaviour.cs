// Stand-in for the Unity engine's MonoBehaviour: the messages Awake, OnEnable, OnDisable and Start, found by
// name on the class and its base classes, Invoke, and one call for the host that runs a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        static List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();
        static float now;

        internal bool awoken, enableCalled, started;

        public void Invoke(string methodName, float time)
        {
            invokes.Add(Tuple.Create(now + time, this, methodName));
        }

        /// <summary>For the host: pending Starts, then time passes and the due Invoke calls run.</summary>
        public static void RunFrame(float seconds)
        {
            List<MonoBehaviour> starts = pendingStarts;
            pendingStarts = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in starts)
            {
                if (mb.started || !mb.enableCalled) continue;
                mb.started = true;
                mb.Send("Start", null);
            }
            now += seconds * Time.timeScale;
            List<Tuple<float, MonoBehaviour, string>> due = invokes.Where(i => i.Item1 <= now).OrderBy(i => i.Item1).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (Tuple<float, MonoBehaviour, string> call in due)
            {
                if (!call.Item2.destroyed) call.Item2.Send(call.Item3, null);
            }
        }

        // Awake the first time the object is active, then OnEnable or OnDisable as its state says.
        internal void Refresh()
        {
            bool on = gameObject.activeInHierarchy;
            if (on && !awoken)
            {
                awoken = true;
                Send("Awake", null);
                on = gameObject.activeInHierarchy;
            }
            if (on && enabled && !enableCalled)
            {
                enableCalled = true;
                Send("OnEnable", null);
                if (!started) pendingStarts.Add(this);
            }
            else if (!(on && enabled) && enableCalled)
            {
                enableCalled = false;
                Send("OnDisable", null);
            }
        }

        // Calls the named method with no argument or with value (later optional ones take their default);
        // as in the engine, an exception is logged and the game goes on.
        internal bool Send(string methodName, object value)
        {
            for (Type t = GetType(); t != typeof(Behaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name != methodName || (value == null ? ps.Length != 0 : ps.Length == 0)) continue;
                    object[] args = ps.Select((p, i) => i == 0 ? value : Type.Missing).ToArray();
                    try
                    {
                        m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning(e);
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
