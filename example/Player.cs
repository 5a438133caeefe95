// The console player: it does the host's part of Unity's player. It builds the game's scenes (Scenes.cs),
// loads build index 0, runs the engine stand-in's frame loop and turns typed lines into input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Start("airport.prefs");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Execute(line);
        }
    }

    /// <summary>
    /// Loads the splash scene; PlayerPrefs are kept in the given file, or in memory when it is null.
    /// </summary>
    public static void Start(string prefsPath)
    {
        Engine.Reset();
        Application.identifier = "com.example.airporttrip";
        PlayerPrefs.path = prefsPath;
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>
    /// Runs one typed command, then one frame, and one more where that frame loaded a scene.
    /// </summary>
    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case "click":
                    Click(words[1]);
                    break;
                case "wait":
                    Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "key":
                    Engine.Press(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "move":
                    GameObject.Find(words[1]).transform.position = Engine.objects.First(g => g.name == words[2]).transform.position;
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("commands: click NAME, wait SECONDS, key KEY, move OBJECT TARGET, show, quit");
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine($"cannot {line}: {e.Message}");
        }
        string scene = Engine.sceneName;
        Engine.Frame();
        if (Engine.sceneName != scene)
        {
            // A new scene starts before the next command, as it does before Unity shows its first frame.
            Engine.Frame();
        }
    }

    static void Click(string name)
    {
        Button button = Engine.objects.Where(g => g.activeInHierarchy && g.name == name).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null)
        {
            Console.WriteLine("no button " + name);
        }
        else if (!button.interactable)
        {
            Console.WriteLine(name + " is locked");
        }
        else
        {
            button.onClick.Invoke();
        }
    }

    static void Show()
    {
        Console.WriteLine($"scene: {Engine.sceneName}, volume: {AudioListener.volume}, timeScale: {Time.timeScale}");
        foreach (GameObject root in Engine.objects.Where(g => g.transform.parent == null))
        {
            Show(root, "");
        }
    }

    static void Show(GameObject shown, string indent)
    {
        if (!shown.activeSelf)
        {
            return;
        }
        string line = indent + shown.name;
        Text text = shown.GetComponent<Text>();
        Button button = shown.GetComponent<Button>();
        Animator animator = shown.GetComponent<Animator>();
        NavMeshAgent agent = shown.GetComponent<NavMeshAgent>();
        if (text != null)
        {
            line += $" \"{text.text}\"";
        }
        if (button != null && !button.interactable)
        {
            line += " [locked]";
        }
        if (animator != null)
        {
            line += $" [{animator.state}{string.Concat(animator.bools.Select(p => $" {p.Key}={p.Value}"))}]";
        }
        if (agent != null)
        {
            line += " at " + shown.transform.position;
        }
        Console.WriteLine(line);
        foreach (Transform child in shown.transform)
        {
            Show(child.gameObject, indent + "  ");
        }
    }
}
