// Stand-in for the Unity engine: the scene graph, Instantiate's copy, the lifecycle calls and the
// coroutine scheduler behind UnityEngine.cs. Engine internals, not an engine API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static int frame;

        internal class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due;
            internal int frame;
        }

        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Public or SerializeField instance fields, declared on the script classes.</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Instance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) yield return f;
                }
            }
        }

        internal static string PathOf(Transform t)
        {
            string path = t.name;
            for (Transform p = t.parent; p != null; p = p.parent) path = p.name + "/" + path;
            return path;
        }

        /// <summary>Transforms of objects active in the hierarchy, depth first, roots in creation order.</summary>
        internal static IEnumerable<Transform> ActiveTransforms()
        {
            foreach (Transform root in roots.ToArray())
            {
                foreach (Transform t in Walk(root, true)) yield return t;
            }
        }

        internal static IEnumerable<Transform> Walk(Transform t, bool activeOnly)
        {
            if (activeOnly && !t.go.active) yield break;
            yield return t;
            foreach (Transform c in t.children.ToArray())
            {
                foreach (Transform d in Walk(c, activeOnly)) yield return d;
            }
        }

        internal static T Find<T>() where T : Object
        {
            foreach (Transform t in ActiveTransforms())
            {
                foreach (Component c in t.go.components)
                {
                    if (c is T found) return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Awake and OnEnable of the copy wait for the next Host.Frame here, whereas Unity runs
        /// them inside Instantiate when the copy is active.
        /// </summary>
        internal static Object Clone(Object original)
        {
            GameObject src = original is GameObject g ? g : ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(src, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (!(pair.Key is Component from) || from is Transform) continue;
                Component to = (Component)pair.Value;
                foreach (FieldInfo f in SerializedFields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
            }
            copy.name = src.name + "(Clone)";
            copy.active = src.active;
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(src.name);
            copy.active = src.active;
            map[src] = copy;
            map[src.transform] = copy.transform;
            if (parent != null)
            {
                roots.Remove(copy.transform);
                copy.transform._parent = parent;
                parent.children.Add(copy.transform);
            }
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = copy;
                if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children) CopyTree(child.go, copy.transform, map);
            return copy;
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                // Every copied UnityEvent starts empty here, losing even its persistent listeners,
                // whereas Unity's Instantiate copies the persistent ones.
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType());
                case Array a:
                    Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                    return arr;
                case IList l when value.GetType().IsGenericType:
                    IList list = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in l) list.Add(CopyValue(item, map));
                    return list;
                // Other values are shared as they are, so a field holding a [Serializable] plain
                // class points at the same instance in both objects, where Unity gives the copy
                // its own instance.
                default: return value;
            }
        }

        /// <summary>
        /// Destruction takes effect at once here and calls no OnDestroy, and a destroyed component
        /// gets no OnDisable either; Unity defers Destroy to the end of the frame and calls both.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is Component c && !(c is Transform))
            {
                c.go.components.Remove(c);
                c.destroyed = true;
                StopCoroutines(b => b == c);
                return;
            }
            GameObject go = obj is GameObject g ? g : ((Component)obj).gameObject;
            if (go.activeInHierarchy) Deactivated(go);
            Transform t = go.transform;
            if (t.parent == null) roots.Remove(t); else t.parent.children.Remove(t);
            foreach (Transform d in Walk(t, false))
            {
                d.go.destroyed = true;
                foreach (Component comp in d.go.components) comp.destroyed = true;
            }
        }

        /// <summary>An object left the active hierarchy: OnDisable, and its coroutines stop.</summary>
        internal static void Deactivated(GameObject go)
        {
            HashSet<Behaviour> gone = new HashSet<Behaviour>();
            foreach (Transform t in Walk(go.transform, false))
            {
                foreach (Component c in t.go.components)
                {
                    if (!(c is Behaviour b)) continue;
                    gone.Add(b);
                    if (b.enableCalled) { b.enableCalled = false; Call(b, "OnDisable"); }
                }
            }
            StopCoroutines(b => gone.Contains(b));
        }

        static void StopCoroutines(Predicate<Behaviour> match)
        {
            foreach (Coroutine co in coroutines)
            {
                if (match(co.owner)) co.done = true;
            }
            coroutines.RemoveAll(co => co.done);
        }

        /// <summary>Calls a lifecycle or invoked method by name; an exception is logged, as the engine does.</summary>
        internal static void Call(Behaviour b, string method)
        {
            if (!methods.TryGetValue((b.GetType(), method), out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(method, Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(b.GetType(), method)] = m;
            }
            if (m == null) return;
            Guard(() => m.Invoke(b, null));
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                Host.errors.Add(inner);
                Console.WriteLine("Exception: " + inner);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            // On an inactive object this returns a coroutine that never runs and logs nothing,
            // whereas Unity logs an error and does not start it.
            if (!owner.gameObject.activeInHierarchy) return co;
            co.routine = routine;
            coroutines.Add(co);
            Step(co);
            return co;
        }

        /// <summary>Runs the coroutine to its next wait.</summary>
        internal static void Step(Coroutine co)
        {
            bool more = false;
            Guard(() => more = co.routine.MoveNext());
            if (co.done) return;
            if (!more) { co.done = true; coroutines.Remove(co); return; }
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            co.waitOp = co.routine.Current as AsyncOperation;
            co.resumeFrame = frame + 1;
        }
    }
}
