using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's levels from a clean engine, with a data folder of its own.</summary>
public abstract class Game : IDisposable
{
    protected readonly string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected Game()
    {
        Host.Reset(data);
        Levels.Register();
    }

    public void Dispose()
    {
        if (Directory.Exists(data)) Directory.Delete(data, true);
    }

    protected static GameObject Get(string name) => Host.Find(name);

    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

    protected static void Send(string name, string message, object value = null)
    {
        if (value == null) Get(name).SendMessage(message);
        else Get(name).SendMessage(message, value);
        Host.Step();
    }

    protected static void Enter(string name)
    {
        Host.Enter(Get(name), Get("Player"));
        Host.Step();
    }

    /// <summary>The menu, its first frame run.</summary>
    protected static void Menu()
    {
        Host.Start(Levels.Menu);
        Host.Step();
    }

    /// <summary>From the menu, a new game, its first frame run.</summary>
    protected static void NewGame()
    {
        Menu();
        Send("NewGame", "New");
        Host.Step();
    }

    /// <summary>Lets the game restart from the menu with what was saved, as a new start of the program.</summary>
    protected void Restart()
    {
        Host.Reset(data);
        Levels.Register();
        Menu();
    }

    protected static string Subtitle => Get<UILabel>("Subtitles").text;

    protected static void NoErrors() => Assert.Empty(Host.errors);
}
