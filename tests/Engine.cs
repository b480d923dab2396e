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
        Store.paid = false;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }
}

/// <summary>The game as the example starts it: the scene that the example builds, run by frames.</summary>
static class Game
{
    public const string Create = "root/Canvas/createRole/CreateRoleManage/";

    /// <summary>A first launch: empty PlayerPrefs and a new scene.</summary>
    public static void Start(int seed = 1)
    {
        Engine.Reset();
        Host.Seed(seed);
        GameScene.Build(TimeService.Start());
    }

    /// <summary>The next launch on the same PlayerPrefs.</summary>
    public static void Restart()
    {
        Host.Clear();
        GameScene.Build(TimeService.Start());
    }

    /// <summary>First launch, a typed name and OK: the three generals are deployed a second later.</summary>
    public static void NewPlayer(int seed = 1)
    {
        Start(seed);
        Host.Run(5);
        Type(Create + "playerNmae_txt", "刘备");
        Click(Create + "OK_btn");
        Host.Run(2);
    }

    public static T Find<T>(string path) => GameScene.Find(path).GetComponent<T>();
    public static T Get<T>() where T : Object => Object.FindObjectOfType<T>();
    public static UIControle UI => Get<Canvas>().GetComponent<UIControle>();

    /// <summary>The texts of the popups that MSGManage shows under the Canvas now.</summary>
    public static System.Collections.Generic.List<string> Popups()
    {
        System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
        Transform canvas = Get<Canvas>().transform;
        for (int i = 0; i < canvas.childCount; i++)
        {
            if (canvas.GetChild(i).GetComponent<MSGManage>() is MSGManage popup) texts.Add(popup.text.text);
        }
        return texts;
    }

    /// <summary>Roster cards by name, with their star counts.</summary>
    public static System.Collections.Generic.Dictionary<string, int> Roster()
    {
        System.Collections.Generic.Dictionary<string, int> cards = new System.Collections.Generic.Dictionary<string, int>();
        for (int bz = 1; bz <= 4; bz++) foreach (Jiangku_buduiItem card in Get<JiangkuManage>().bingsof(bz)) cards[card.name] = card.starData.total + card.starData.star_10;
        return cards;
    }

    public static bool Click(string path) => Host.Click(Find<UnityEngine.UI.Button>(path));
    public static void Type(string path, string text) { Find<UnityEngine.UI.InputField>(path).text = text; }

    /// <summary>What the game prints while it runs, the battle log among it.</summary>
    public static string Run(float seconds)
    {
        System.IO.TextWriter old = System.Console.Out;
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        try { Host.Run(seconds); } finally { System.Console.SetOut(old); }
        return output.ToString();
    }
}
