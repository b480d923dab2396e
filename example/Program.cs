/*
 * Runs the game as a console loop: it builds the scene and runs one frame so that scripts start
 * before any input arrives. It then turns each input line into a command through Run and prints
 * the reply, and once input ends it writes PlayerPrefs before Main returns.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene, runs frames and takes the player's clicks and typing as commands,
/// one a line. At the end of input it saves PlayerPrefs and quits, as the engine does on quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // UTF-8 output lets the scene's Chinese texts print as written.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        GameScene.Build(TimeService.Start());
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line.Trim()));
        }
        PlayerPrefs.Save();
    }

    /// <summary>Runs one command and returns what it says.</summary>
    public static string Run(string line)
    {
        // At most three parts are made, so the text given to type keeps its spaces: "type root/a/b
        // hello world" gives type, root/a/b and hello world.
        string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return "";
        switch (parts[0])
        {
            // A count that does not parse falls through to the help text.
            case "wait" when parts.Length == 2 && float.TryParse(parts[1], out float seconds):
                Host.Run(seconds);
                return $"> waited {seconds}s";
            case "click" when parts.Length >= 2:
                {
                    // The path is everything after the first space rather than parts[1], because
                    // names such as zhaoJianitem (1) contain spaces.
                    string path = line.Substring(line.IndexOf(' ') + 1).Trim();
                    Button button = GameScene.Find(path)?.GetComponent<Button>();
                    if (button == null) return $"> no button at {path}";
                    if (!button.gameObject.activeInHierarchy) return $"> {path} is inactive";
                    if (!button.interactable) return $"> {path} is not interactable";
                    Host.Click(button);
                    // The frame after the click gives coroutines the listeners started a step
                    // before the reply.
                    Host.Frame();
                    return $"> clicked {path}";
                }
            case "type" when parts.Length == 3:
                {
                    // Unlike click, the path here is parts[1], so it cannot contain spaces.
                    InputField field = GameScene.Find(parts[1])?.GetComponent<InputField>();
                    if (field == null) return $"> no input field at {parts[1]}";
                    field.text = parts[2];
                    return $"> typed into {parts[1]}";
                }
            case "show":
                // Substring(5) drops "show" and its space; the rest, trimmed, is the path.
                return parts.Length > 1 ? Show(GameScene.Find(line.Substring(5).Trim())) : ShowScreen();
            default:
                return "> commands: wait S | click PATH | type PATH TEXT | show [PATH]";
        }
    }

    /// <summary>The current screen, then the Canvas's panels drawn over it.</summary>
    static string ShowScreen()
    {
        UIControle ui = GameObject.FindObjectOfType<Canvas>().GetComponent<UIControle>();
        string text = Show(ui.currentUI.gameObject);
        Transform canvas = ui.transform;
        for (int i = 0; i < canvas.childCount; i++)
        {
            GameObject panel = canvas.GetChild(i).gameObject;
            // Children with a UIItem are screens and are covered by the line above; the rest, such
            // as the loading panel, the draw panel and the menu, is printed after it.
            if (panel.GetComponent<UIItem>() == null) text += Show(panel);
        }
        return text;
    }

    static string Show(GameObject go)
    {
        if (go == null) return "> nothing there\n";
        // An inactive object prints nothing, and neither do any of its children.
        if (!go.activeInHierarchy) return "";
        string path = YP.getGameObjectPath(go.transform);
        string text = "";
        if (go.GetComponent<Text>() is Text t && t.text != "") text += $"{path}: {t.text}\n";
        if (go.GetComponent<InputField>() is InputField f) text += $"{path} [input]: {f.text}\n";
        if (go.GetComponent<Button>() is Button b) text += $"{path} [button]{(b.interactable ? "" : " (not interactable)")}\n";
        for (int i = 0; i < go.transform.childCount; i++)
        {
            // A tab that is not current is not on screen.
            GameObject child = go.transform.GetChild(i).gameObject;
            if (child.GetComponent<UIItem>() is UIItem tab && !tab.isCurrent) continue;
            text += Show(child);
        }
        return text;
    }
}
