using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// The engine stand-in and the scripts keep static state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example host's scenes from a fresh install, as a player types commands.</summary>
static class Game
{
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.quitRequested = false;
        Advertisement.answer = ShowResult.Finished;
        SliderController.dogSelection = false;
        WeaponCaches.IsHealth = false;
        PlayerSelection_Script.loadedLevelName = null;
        Scenes.Register();
        Program.Start();
    }

    /// <summary>Loads a map's level as level selection does, and runs its first frame.</summary>
    public static void Level(string map, int level)
    {
        Start();
        PlayerPrefs.SetInt("SelectLevel", level);
        PlayerSelection_Script.loadedLevelName = map;
        Engine.LoadScene(map);
        Run("wait 0.1");
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    public static string Output(Action play)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { play(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
    public static bool Shown(string name) => Obj(name).activeSelf;
    public static string Text(string name) => Obj(name).GetComponent<Text>().text;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
}
