using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example afresh for each test, as a new run of the program would, and types its
/// commands.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Body.make = false;
        Random.InitState(1);
        Game.Start(output);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            Game.Command(line);
        }
    }

    /// <summary>
    /// From a menu, clicks the level's button and runs its first frame.
    /// </summary>
    protected static void Enter(string level) => Type("frames 1", "click " + level, "frames 1");

    protected static GameObject Obj(string name) => Game.Find(name);

    protected static Vector3 Pos(string name) => Obj(name).transform.position;

    protected static Color ColourOf(string name) => Obj(name).GetComponent<SpriteRenderer>().color;

    protected static string Label(string name) => Obj(name).GetComponent<Text>().text;

    protected static int Count(string name) => Host.objects.Count(go => go.name == name || go.name == name + "(Clone)");
}
