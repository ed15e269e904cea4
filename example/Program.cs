// Plays Unity's part for the scripts in src/: builds the scene that they expect, starts it, then
// reads one command a line from standard input (see README).
using System;
using System.Globalization;
using System.Linq;
using NanaimoLabs;
using ORKFramework;
using Rewired;
using Rewired.Integration.UnityUI;
using Rewired.UI.ControlMapper;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

// Builds the objects the scripts look for, registers Rewired player 0 and runs each script's Start
// once. Each input line then sets player 0's input or ORK state, spawns a ControlMapper copy,
// loads a scene or calls a MasonInput method. Only "frames" advances time, and it prints a report
// afterwards; a failing command prints its error and reading goes on.
var eventSystem = new GameObject("EventSystem");
eventSystem.AddComponent<StandaloneInputModule>();
new GameObject("NanaimoLoader").AddComponent<NanaimoLoader>();
new GameObject("MasonInput").AddComponent<MasonInput>();
new GameObject("Concert").AddComponent<Concert_Random_Text_Script>().specialNouns = args;
var orbiter = new GameObject("Orbiter");
orbiter.transform.position = new Vector3(10, 0, 0);
orbiter.AddComponent<ContinuousRotationScript>();
// Kept out of the scene, so the player loop never runs it. Each spawned copy clones its
// components' field values, so copies also start with ControlMapper disabled.
var prefab = new GameObject("ControlMapper", inScene: false);
prefab.AddComponent<ControlMapper>().enabled = false;
prefab.AddComponent<ControlMapper_UI_Setup_Script>();
var spawner = new GameObject("ControlMapperSpawner").AddComponent<ControlMapperSpawnerScript>();
spawner.myControlMapper = prefab;
var player = ReInput.players.AddPlayer(0);
PlayerLoop.Start();

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splits only at the first space, so "axis Move X 0.5" gives the command "axis" and the rest
    // "Move X 0.5"; an empty line reaches the default case.
    var words = line.Trim().Split(' ', 2);
    var rest = words.Length > 1 ? words[1] : "";
    try
    {
        switch (words[0])
        {
            // The new state is stamped for the next frame, so a press followed by "frames 1" is
            // seen as a button-down.
            case "press": player.SetButton(rest, true); break;
            case "release": player.SetButton(rest, false); break;
            case "axis":
                // The value follows the last space, so axis names may contain spaces; with no
                // space, split is -1, the range throws and the catch reports it.
                var split = rest.LastIndexOf(' ');
                player.SetAxis(rest[..split], float.Parse(rest[(split + 1)..], CultureInfo.InvariantCulture));
                break;
            case "var":
                var variable = rest.Split(' ');
                ORK.Game.Variables.Set(variable[0], bool.Parse(variable[1]));
                break;
            case "battle": ORK.Battle.InBattle = rest == "on"; break;
            case "frames":
                PlayerLoop.Run(int.Parse(rest));
                Report();
                break;
            case "spawn": spawner.SpawnControlMapper(); break;
            case "load": LoadWrapper.LoadScene(rest, LoadSceneMode.Single); break;
            case "ask":
                var call = rest.Split(' ');
                // Looks up a MasonInput method by name and calls it as static with the remaining
                // words as string arguments, e.g. "ask GetButton Jump".
                Console.WriteLine(typeof(MasonInput).GetMethod(call[0]).Invoke(null, call.Skip(1).ToArray<object>()));
                break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }
    catch (Exception e)
    {
        // GetBaseException unwraps the exception that reflection wraps around a failing ask call,
        // so the real cause is printed.
        Console.WriteLine($"could not do '{line}': {e.GetBaseException().Message}");
    }
}

void Report()
{
    Console.WriteLine("DialogueSentence: " + ORK.Game.Variables.GetString("DialogueSentence"));
    Console.WriteLine("orbiting object: " + orbiter.transform.position);
    Console.WriteLine($"EventSystem: StandaloneInputModule enabled {eventSystem.GetComponent<StandaloneInputModule>().enabled}, " +
        $"RewiredStandaloneInputModules {eventSystem.GetComponents<RewiredStandaloneInputModule>().Length}");
    // Copies are found in the scene list; the prefab is not in it, so it is never counted.
    var mappers = PlayerLoop.scene.Select(o => o.GetComponent<ControlMapper>()).Where(m => m != null).ToList();
    Console.WriteLine($"ControlMapper copies: {mappers.Count}" + string.Concat(mappers.Select(m => m.enabled ? ", enabled" : ", disabled")));
}
