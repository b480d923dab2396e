// Stand-in for the Unity engine's UnityEngine.Events, and the editor's calls that add persistent
// listeners (UnityEditor.Events.UnityEventTools), which the scene uses as the inspector would.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        /// <summary>Put on by the scene; RemoveAllListeners keeps them and Invoke calls them first.</summary>
        internal readonly List<Action<object>> persistent = new List<Action<object>>();

        internal void CallPersistent(object arg)
        {
            foreach (Action<object> call in persistent.ToArray()) call(arg);
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveListener(UnityAction call) => calls.Remove(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke()
        {
            CallPersistent(null);
            foreach (UnityAction call in calls.ToArray()) call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0)
        {
            CallPersistent(arg0);
            foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEditor.Events
{
    using UnityEngine.Events;

    public static class UnityEventTools
    {
        /// <summary>
        /// The stub keeps any delegate, lambdas included, with no check on its target, whereas
        /// Unity's persistent listeners need a target that is a UnityEngine.Object.
        /// </summary>
        public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call) => unityEvent.persistent.Add(_ => call());
        public static void AddStringPersistentListener(UnityEventBase unityEvent, UnityAction<string> call, string argument) => unityEvent.persistent.Add(_ => call(argument));
        public static void AddBoolPersistentListener(UnityEventBase unityEvent, UnityAction<bool> call, bool argument) => unityEvent.persistent.Add(_ => call(argument));
    }
}
