/*
 * Each test builds just the objects one script needs in the empty scene from SceneTest and drives
 * it through player 0 and the player loop. It then checks what the script leaves in ORK's
 * variables, in transforms, in the scene list or in the console text caught by Printed.
 */
using System.Linq;
using NanaimoLabs;
using ORKFramework;
using Rewired.Integration.UnityUI;
using Rewired.UI.ControlMapper;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class ScriptTests : SceneTest
{
    /// <summary>
    /// Reads "" while the variable is unset, so an empty string means no sentence was stored.
    /// </summary>
    static string Sentence() => ORK.Game.Variables.GetString("DialogueSentence");

    [Fact]
    public void DodgePressStoresCapitalisedSentence()
    {
        new GameObject("Concert").AddComponent<Concert_Random_Text_Script>().specialNouns = new string[0];
        player.SetButton("Dodge", true);
        PlayerLoop.Run(1);

        Assert.NotEqual("", Sentence());
        Assert.True(char.IsUpper(Sentence()[0]));
    }

    [Fact]
    public void SpecialNounsFillTheNounSlots()
    {
        new GameObject("Concert").AddComponent<Concert_Random_Text_Script>().specialNouns = new[] { "zorro" };
        var sentences = Enumerable.Range(0, 20).Select(_ =>
        {
            player.SetButton("Dodge", true);
            PlayerLoop.Run(1);
            // The release is needed because SetButton ignores a state the button already has;
            // without it, the next press would stamp no new frame and give no new down.
            player.SetButton("Dodge", false);
            PlayerLoop.Run(1);
            return Sentence();
        }).ToList();

        // Only template 15 of 22 has no noun.
        Assert.Contains(sentences, s => s.ToLower().Contains("zorro"));
    }

    [Fact]
    public void NoDodgePressNoNewSentence()
    {
        new GameObject("Concert").AddComponent<Concert_Random_Text_Script>().specialNouns = new string[0];
        PlayerLoop.Run(1);
        Assert.Equal("", Sentence());

        player.SetButton("Dodge", true);
        PlayerLoop.Run(1);
        // Overwritten after the press frame; two more frames without a new down must leave it
        // untouched.
        ORK.Game.Variables.Set("DialogueSentence", "read");
        PlayerLoop.Run(2);
        Assert.Equal("read", Sentence());
    }

    [Fact]
    public void RotationOrbitsTheOrigin()
    {
        var orbiter = new GameObject("Orbiter");
        orbiter.transform.position = new Vector3(10, 0, 0);
        orbiter.AddComponent<ContinuousRotationScript>();
        // 125 frames of 0.02 s are 2.5 s. The object starts at (10, 0, 0) and must end at (0, 0,
        // -10), which is where a positive turn about the y axis through the origin carries it, and
        // its distance from the origin must stay 10.
        PlayerLoop.Run(125);

        var position = orbiter.transform.position;
        Assert.Equal(0, position.x, 0.01);
        Assert.Equal(0, position.y, 0.01);
        Assert.Equal(-10, position.z, 0.01);
        Assert.Equal(10, position.magnitude, 0.01);
    }

    static ControlMapperSpawnerScript Spawner()
    {
        // Set up as in the example: kept out of the scene, with its ControlMapper disabled, which
        // each copy inherits through the cloned field values.
        var prefab = new GameObject("ControlMapper", inScene: false);
        prefab.AddComponent<ControlMapper>().enabled = false;
        prefab.AddComponent<ControlMapper_UI_Setup_Script>();
        var spawner = new GameObject("ControlMapperSpawner").AddComponent<ControlMapperSpawnerScript>();
        spawner.myControlMapper = prefab;
        return spawner;
    }

    [Fact]
    public void EachSpawnAddsACopyAtTheOrigin()
    {
        var spawner = Spawner();
        // Moving the prefab checks that copies are placed at the origin and not at the prefab's
        // position.
        spawner.myControlMapper.transform.position = new Vector3(3, 4, 5);
        spawner.SpawnControlMapper();
        spawner.SpawnControlMapper();

        var copies = PlayerLoop.scene.Where(o => o.GetComponent<ControlMapper>() != null).ToList();
        Assert.Equal(2, copies.Count);
        Assert.All(copies, copy => Assert.Equal(Vector3.zero, copy.transform.position));
    }

    [Fact]
    public void StartedCopyMovesUIInputToRewired()
    {
        var eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<StandaloneInputModule>();
        Spawner().SpawnControlMapper();
        // The copy's scripts were cloned unstarted, so this frame calls their Start first.
        PlayerLoop.Run(1);

        Assert.False(eventSystem.GetComponent<StandaloneInputModule>().enabled);
        Assert.Single(eventSystem.GetComponents<RewiredStandaloneInputModule>());
        Assert.True(GameObject.Find("ControlMapper(Clone)").GetComponent<ControlMapper>().enabled);
    }

    [Fact]
    public void ListedScenesLoadStraightOthersThroughNanaimoLoader()
    {
        Assert.Equal("LoadScene: Battle Scene", Printed(() => LoadWrapper.LoadScene("Battle Scene", LoadSceneMode.Single)).Trim());
        Assert.Equal("LoadScene: Town", Printed(() => LoadWrapper.LoadScene("Town", LoadSceneMode.Single)).Trim());

        new GameObject("NanaimoLoader").AddComponent<NanaimoLoader>();
        // Once a NanaimoLoader object is in the scene, "Town" is expected to load asynchronously,
        // while "Battle Scene" still loads directly.
        Assert.Equal("LoadSceneAsync: Town", Printed(() => LoadWrapper.LoadScene("Town", LoadSceneMode.Single)).Trim());
        Assert.Equal("LoadScene: Battle Scene", Printed(() => LoadWrapper.LoadScene("Battle Scene", LoadSceneMode.Single)).Trim());
    }
}
