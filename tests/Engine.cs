using System.IO;
using UnityEngine;
using Xunit;

// The scene, the clock and PlayerPrefs are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Engine
{
    /// <summary>An empty scene and empty PlayerPrefs kept in a file of the test's own.</summary>
    public static void Reset()
    {
        Host.Clear();
        Host.prefsPath = Path.Combine(Path.GetTempPath(), "tk-prefs-" + System.Guid.NewGuid().ToString("N") + ".json");
        PlayerPrefs.DeleteAll();
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }
}
