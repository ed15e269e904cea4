using System;
using System.IO;
using ORKFramework;
using Rewired;
using UnityEngine;
using Xunit;

// The stand-ins keep Unity's, Rewired's and ORK's state in statics, as the engine does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>An empty scene, a fresh ORK, and Rewired's player 0 for each test.</summary>
public abstract class SceneTest
{
    protected readonly Player player;

    protected SceneTest()
    {
        PlayerLoop.scene.Clear();
        ORK.Game = new GameHandler();
        ORK.Battle = new BattleHandler();
        ReInput.players = new PlayerHelper();
        player = ReInput.players.AddPlayer(0);
    }

    /// <summary>What the action prints to the console.</summary>
    protected static string Printed(Action action)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
