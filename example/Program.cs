// The start: does the engine's part for the game. It loads the scene in Scene.txt with the save
// folder (first argument, save/ by default), runs the frames paced to the wall clock, and passes the
// player's commands from standard input, a line each, to the game until the game quits.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "save");
        BlockingCollection<string> input = new BlockingCollection<string>();
        new Thread(() =>
        {
            for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) { input.Add(line); }
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        long ticks = 0, waitUntil = 0;
        bool paused = false;
        while (!PlayerLoop.quit)
        {
            while (ticks >= waitUntil && input.TryTake(out string line))
            {
                string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                if (words.Length == 0) { continue; }
                string argument = words.Length > 1 ? words[1] : null;
                if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    waitUntil = ticks + (long)Math.Round(seconds / PlayerLoop.FrameLength);
                }
                else if (words[0] == "click" && argument != null)
                {
                    if (!Click(argument)) { Console.WriteLine("no active object to click at " + argument); }
                }
                else if (words[0] == "key" && argument == "Escape") { PlayerLoop.Press(KeyCode.Escape); }
                else if (words[0] == "pause" || words[0] == "resume")
                {
                    paused = words[0] == "pause";
                    PlayerLoop.Pause(paused);
                }
                else if (words[0] == "show") { Console.Write(Show()); }
                else { Console.WriteLine("cannot take: " + line); }
            }
            if (!paused) { PlayerLoop.Frame(); }
            ticks++;
            long ahead = (long)(ticks * PlayerLoop.FrameLength * 1000) - clock.ElapsedMilliseconds;
            if (ahead > 0) { Thread.Sleep((int)ahead); }
        }
    }

    /// <summary>Loads the scene, as the engine does, with the save folder for PlayerPrefs.</summary>
    public static void Load(string saveFolder)
    {
        Assembly.Load("Game");
        string scene = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Scene.txt"));
        SceneManager.LoadScene(scene, Path.GetFullPath(saveFolder));
    }

    /// <summary>A click on the active object at that path: its Button, or its Toggle flipped.</summary>
    public static bool Click(string path)
    {
        GameObject target = GameObject.Find(path);
        Button button = target?.GetComponent<Button>();
        Toggle toggle = target?.GetComponent<Toggle>();
        if (button == null && toggle == null) { return false; }
        try
        {
            if (button != null) { button.onClick.Invoke(); }
            else { toggle.isOn = !toggle.isOn; }
        }
        catch (Exception e) { PlayerLoop.Report(e); }
        return true;
    }

    /// <summary>The screen as text: each active object under Canvas with a Text, Button or Toggle.</summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        Show(GameObject.Find("Canvas").transform, "Canvas", screen);
        return screen.ToString();
    }

    static void Show(Transform shown, string path, StringBuilder screen)
    {
        Text text = shown.GetComponent<Text>();
        Toggle toggle = shown.GetComponent<Toggle>();
        if (text != null) { screen.AppendLine(path + ": " + text.text.Replace("\n", "\\n")); }
        else if (toggle != null) { screen.AppendLine(path + ": " + (toggle.isOn ? "on" : "off")); }
        else if (shown.GetComponent<Button>() != null) { screen.AppendLine(path); }
        for (int i = 0; i < shown.childCount; i++)
        {
            Transform child = shown.GetChild(i);
            if (child.gameObject.activeSelf) { Show(child, path + "/" + child.name, screen); }
        }
    }
}
