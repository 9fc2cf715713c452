using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The example host: starts on "Menu", then takes one command a line: a click
/// `OBJECT Method [arg]`, `wait SECONDS` or `key Escape`. After each it runs a frame and prints
/// what changed on screen: objects shown or hidden, texts and image alphas.
/// </summary>
public static class Program
{
    public const float FrameSeconds = 0.1f;
    static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

    public static void Main()
    {
        Scenes.Register();
        Start();
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            if (line.Trim().Length > 0) Run(line.Trim());
    }

    public static void Start()
    {
        Engine.LoadScene("Menu");
        Console.WriteLine("scene: " + Engine.scene);
        Baseline();
        Frame();
        Report();
    }

    public static void Run(string line)
    {
        Console.WriteLine("> " + line);
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "wait")
        {
            int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameSeconds);
            for (int i = 0; i < frames; i++) Frame();
        }
        else
        {
            if (words[0] == "key") Engine.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
            else Click(words[0], words[1], words.Length > 2 ? words[2] : null, line);
            Frame();
        }
        Report();
        if (Engine.quitRequested) Console.WriteLine("quit");
    }

    // As a Unity button does: the button named after the click is selected in the EventSystem,
    // and a disabled one ignores the click.
    static void Click(string objectName, string methodName, string arg, string line)
    {
        var target = GameObject.Find(objectName);
        if (!target)
        {
            Console.WriteLine("no active object " + objectName);
            return;
        }
        if (methodName == "SetActive")
        {
            target.SetActive(bool.Parse(arg));
            return;
        }
        var button = GameObject.Find(line) ?? new GameObject(line);
        var buttonComponent = button.GetComponent<Button>() ?? button.AddComponent<Button>();
        if (!buttonComponent.enabled)
        {
            Console.WriteLine("button disabled");
            return;
        }
        EventSystem.current.currentSelectedGameObject = button;
        var script = target.GetComponent<MonoBehaviour>();
        var method = script?.GetType().GetMethod(methodName);
        if (method == null)
        {
            Console.WriteLine("no method " + methodName + " on " + objectName);
            return;
        }
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null,
            method.GetParameters().Length == 0 ? null : new object[] { arg }, null);
    }

    // A scene load replaces every object: the new scene is printed and becomes the baseline.
    static void Frame()
    {
        Engine.RunFrame(FrameSeconds);
        if (Engine.Objects.Any(shown.ContainsKey)) return;
        Console.WriteLine("scene: " + Engine.scene);
        Baseline();
    }

    static void Report()
    {
        var now = Engine.Objects.ToDictionary(o => o, State);
        foreach (var (obj, state) in now)
            if (shown.TryGetValue(obj, out var was) && was != state)
                Console.WriteLine(obj.name + ": " + state);
        shown = now;
    }

    static void Baseline() => shown = Engine.Objects.ToDictionary(o => o, State);

    static string State(GameObject obj)
    {
        var text = obj.GetComponent<Text>();
        var image = obj.GetComponent<Image>();
        return (obj.activeSelf ? "shown" : "hidden")
            + (text ? " \"" + text.text + "\"" : string.Empty)
            + (image ? " alpha " + image.alpha.ToString("0.##", CultureInfo.InvariantCulture) : string.Empty);
    }
}
