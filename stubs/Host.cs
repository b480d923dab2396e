// Stand-in for the Unity engine: the host's own API (not an engine API). The engine would run the
// frame loop and keep PlayerPrefs; here the example and the tests call Host to run frames of a
// fixed game-time step, click buttons and empty the scene.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Game seconds of one frame before Time.timeScale.</summary>
        public static float step = 0.05f;
        /// <summary>Exceptions that scripts threw inside the frame loop; the engine logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        public static void Frame()
        {
            Scene.frame++;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Behaviour> all = new List<Behaviour>();
            foreach (Transform t in Scene.ActiveTransforms())
            {
                foreach (Component c in t.go.components)
                {
                    if (c is Behaviour b) all.Add(b);
                }
            }
            foreach (Behaviour b in all)
            {
                if (!b.go.activeInHierarchy || b.destroyed) continue;
                if (!b.awoken) { b.awoken = true; Scene.Call(b, "Awake"); }
                if (b.enabled && !b.enableCalled && b.go.activeInHierarchy) { b.enableCalled = true; Scene.Call(b, "OnEnable"); }
            }
            foreach (Behaviour b in all)
            {
                if (b.enabled && !b.started && b.go.activeInHierarchy && !b.destroyed) { b.started = true; Scene.Call(b, "Start"); }
            }
            foreach (Behaviour b in all)
            {
                if (b.enabled && b.started && b.go.activeInHierarchy && !b.destroyed) Scene.Call(b, "Update");
            }
            foreach (Scene.Invocation inv in Scene.invokes.ToArray())
            {
                if (inv.frame >= Scene.frame || inv.due > Time.time) continue;
                Scene.invokes.Remove(inv);
                if (!inv.owner.destroyed) Scene.Call(inv.owner, inv.method);
            }
            foreach (Coroutine co in Scene.coroutines.ToArray())
            {
                if (co.waitOp != null)
                {
                    // The request runs in real time; the game's clock waits for it (5 s at most).
                    for (int i = 0; i < 500 && !co.waitOp.isDone; i++) Thread.Sleep(10);
                }
                if (co.done || co.resumeFrame > Scene.frame || co.resumeAt > Time.time + 1e-4f) continue;
                if (co.waitOp != null && !co.waitOp.isDone) continue;
                Scene.Step(co);
            }
        }

        /// <summary>Runs frames until the given game seconds have passed.</summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 1e-4f) Frame();
        }

        /// <summary>A click: nothing happens unless the button is active in the hierarchy and interactable.</summary>
        public static bool Click(Button button)
        {
            if (!button.gameObject.activeInHierarchy || !button.interactable) return false;
            Scene.Guard(() => button.onClick.Invoke());
            return true;
        }

        /// <summary>Empties the scene and the scheduler; PlayerPrefs stay.</summary>
        public static void Clear()
        {
            foreach (Transform root in Scene.roots.ToArray()) Scene.Destroy(root.go);
            Scene.coroutines.Clear();
            Scene.invokes.Clear();
            errors.Clear();
            Time.timeScale = 1f;
        }

        public static void Seed(int seed) { Random.rng = new System.Random(seed); }

        /// <summary>Where PlayerPrefs are read from on first use and written by Save.</summary>
        public static string prefsPath { get => PlayerPrefs.path; set { PlayerPrefs.path = value; PlayerPrefs.loaded = false; } }
    }
}
