using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh from scene 0, with saved values and static fields reset.</summary>
public abstract class GameTest : System.IDisposable
{
    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(1);
        bg_move.time = 1;
        main.istiankong = false;
        main.isyy = false;
        player_move.ischangeSM = false;
        player_move.ischangePX = false;
        SoundControl.ins = null;
        Singlezy<CallAndroid>.GetInstance = null;
        foreach (Dictionary<int, bool> d in new[] { player_inspector.cj, player_inspector.dj, player_inspector.cw,
            player_inspector.zq, player_inspector.js, player_inspector.zy }) d.Clear();
        Host.Start();
    }

    /// <summary>No script threw during the test.</summary>
    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    protected const string Player = "player(Clone)";

    /// <summary>Through the menu to scene 2, or 5 in quiz mode, with these loadout clicks ("dj/0"), then the frames given.</summary>
    protected static player_move Play(double seconds, bool quiz, params string[] clicks)
    {
        Run("wait 2.2", "send changeScene", "send goToJM3", "wait 1.1");
        foreach (string c in clicks) Run("click " + c);
        Run(quiz ? "send play_TKZC" : "send play", "wait 0.1", "wait " + seconds);
        Assert.Equal(quiz ? 5 : 2, Engine.Scene);
        return Find(Player).GetComponent<player_move>();
    }

    /// <summary>A monster's touch once the opening shield is gone, and the death animation's half second.</summary>
    protected static void Kill()
    {
        GameObject monster = Find("segment(Clone)/monster");
        monster.GetComponent<Collider2D>().enabled = true;
        Run("touch " + Player + " segment(Clone)/monster", "wait 0.6");
    }

    protected static GameObject Find(string name)
    {
        return Host.Find(name);
    }
}
