/*
 * Drives the engine host from text commands, one per line. Start resets the host, hooks scene
 * building and quitting, loads scene start and completes that load at once. Command then turns
 * each line into a mouse move, a run of 60-per-second frames, a contact, a click or a dump of live
 * objects. Loads asked for during play are completed by the host, which calls Build back to log
 * and construct the scene. Quitting sets quit, which ends both the read loop and any frame run.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine host's part: loads scene "start", then runs the commands read one a line.
/// </summary>
public static class Game
{
    static TextWriter output;
    public static bool quit;

    public static void Main()
    {
        Start(Console.Out);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start(TextWriter writer)
    {
        output = writer;
        quit = false;
        Host.Reset();
        Host.buildScene = Build;
        // Removing first keeps a single subscription when Start runs more than once, so quit is
        // written only once.
        Application.quitting -= Quit;
        Application.quitting += Quit;
        SceneManager.LoadScene("start");
        // LoadScene only records the request; FinishLoad clears the old scene and calls Build, so
        // without it nothing would exist until the first frame, touch or click.
        Host.FinishLoad();
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line gives null and, like an unknown word, matches no case; missing arguments to
        // a known command throw.
        switch (words.FirstOrDefault())
        {
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
                break;
            case "frames":
                // The limit is parsed on each pass, and the run stops as soon as a frame quits. At
                // timeScale 1, frames 30 advances Time.time by 0.5 s.
                for (int i = 0; i < int.Parse(words[1]) && !quit; i++)
                {
                    Host.Frame(1f / 60f);
                }
                break;
            case "touch":
                GameObject a = Find(words[1]);
                // With one name, the other side is the first live Player-tagged object, so touch
                // food makes the food touch the level's head.
                GameObject b = words.Length > 2 ? Find(words[2]) : Host.objects.FirstOrDefault(go => go.CompareTag("Player"));
                if (a != null && b != null)
                {
                    Host.Touch(a, b);
                }
                break;
            case "click":
                GameObject button = Find(words[1]);
                if (button != null)
                {
                    Host.Click(button);
                }
                break;
            case "show":
                Show();
                break;
        }
    }

    /// <summary>
    /// The first live object named NAME or NAME(Clone).
    /// </summary>
    public static GameObject Find(string name)
    {
        GameObject found = Host.objects.FirstOrDefault(go => go.name == name || go.name == name + "(Clone)");
        if (found == null)
        {
            output.WriteLine("no object " + name);
        }
        return found;
    }

    static void Build(string scene)
    {
        output.WriteLine("scene " + scene);
        Scenes.Build(scene);
    }

    static void Quit()
    {
        output.WriteLine("quit");
        quit = true;
    }

    static void Show()
    {
        output.WriteLine($"scene {SceneManager.GetActiveScene().name} timeScale={N(Time.timeScale)} time={N(Time.time)}");
        foreach (GameObject go in Host.objects)
        {
            Vector3 pos = go.transform.position;
            Vector3 up = go.transform.up;
            string line = $"{go.name} tag={go.tag} pos=({N(pos.x)},{N(pos.y)}) up=({N(up.x)},{N(up.y)})";
            var sprite = go.GetComponent<SpriteRenderer>();
            var renderer = go.GetComponent<Renderer>();
            var text = go.GetComponent<Text>();
            // A SpriteRenderer is also a Renderer, so the else keeps sprites from reporting a
            // texture offset.
            if (sprite != null)
            {
                line += $" color=({N(sprite.color.r)},{N(sprite.color.g)},{N(sprite.color.b)})";
            }
            else if (renderer != null)
            {
                line += $" offset=({N(renderer.material.mainTextureOffset.x)},{N(renderer.material.mainTextureOffset.y)})";
            }
            if (text != null)
            {
                line += " text=" + text.text;
            }
            if (go.GetComponent<AudioSource>()?.isPlaying == true)
            {
                line += " playing";
            }
            output.WriteLine(line);
        }
    }

    /// <summary>
    /// Two decimals in the invariant culture give the same text on any locale; 9.9 prints as 9.90.
    /// </summary>
    static string N(float value) => value.ToString("F2", CultureInfo.InvariantCulture);
}
