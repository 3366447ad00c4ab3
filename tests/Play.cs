using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as the game's singletons are: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the example's scene on a save folder, runs its frames in game time,
/// clicks as a player does and keeps what the pop-ups and damage numbers showed.
/// </summary>
static class Play
{
    /// <summary>Damage numbers and skill or trait names, with their colour, in the order shown.</summary>
    public static readonly List<(string text, Color color)> harms = new List<(string, Color)>();
    /// <summary>Texts of details, hints and rising texts, in the order shown.</summary>
    public static readonly List<string> popups = new List<string>();
    static readonly HashSet<GameObject> seen = new HashSet<GameObject>();

    public static string NewSave()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Loads the scene on a new save folder, then saves these values as the game saves them
    /// (numbers in its letter code) before the first frame reads them.
    /// </summary>
    public static string Start(params (string key, object value)[] save) { return Start(NewSave(), save); }

    public static string Start(string folder, params (string key, object value)[] save)
    {
        harms.Clear(); popups.Clear(); seen.Clear();
        Program.Load(folder);
        foreach ((string key, object value) in save)
        {
            XMLManage.instance.DataSave(key, value as string ?? XMLManage.instance.DataDispose(Convert.ToInt64(value)));
        }
        return folder;
    }

    /// <summary>Runs frames until that game time, or until the game quits.</summary>
    public static void RunTo(double seconds)
    {
        while (PlayerLoop.time < seconds - 1e-6 && !PlayerLoop.quit)
        {
            PlayerLoop.Frame();
            Look();
        }
        Assert.Empty(PlayerLoop.errors);
    }

    public static void Click(string path)
    {
        Assert.True(Program.Click(path), "nothing to click at " + path);
        Look();
        Assert.Empty(PlayerLoop.errors);
    }

    /// <summary>The object at a path from a root, shown or hidden.</summary>
    public static Transform Find(string path)
    {
        string[] parts = path.Split('/', 2);
        Transform root = GameObject.Find(parts[0]).transform;
        return parts.Length == 1 ? root : root.Find(parts[1]);
    }

    public static string Text(string path) { return Find(path).GetComponent<Text>().text; }

    /// <summary>A saved number, read back through the game's letter code.</summary>
    public static long Saved(string key) { return XMLManage.instance.DataDispose(PlayerPrefs.GetString(key)); }

    public static bool Harm(string text) { return harms.Exists(h => h.text == text); }

    public static bool Popup(string part) { return popups.Exists(p => p.Contains(part)); }

    static void Look()
    {
        foreach (string parent in new[] { "Canvas", "Canvas/BossBG" })
        {
            Transform content = Find(parent);
            for (int i = 0; i < content.childCount; i++)
            {
                GameObject shown = content.GetChild(i).gameObject;
                if (!seen.Add(shown) || !shown.name.EndsWith("(Clone)")) { continue; }
                Text text = FirstText(shown.transform);
                if (shown.GetComponent<Combat_HarmInfo>() != null) { harms.Add((text.text, text.color)); }
                else { popups.Add(text.text); }
            }
        }
    }

    static Text FirstText(Transform top)
    {
        Text text = top.GetComponent<Text>();
        for (int i = 0; text == null && i < top.childCount; i++) { text = FirstText(top.GetChild(i)); }
        return text;
    }
}
