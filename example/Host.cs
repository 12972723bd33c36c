// Does Unity's part: builds each scene in code, sets the scripts' fields as the scene would,
// calls Awake, Start and Update, and turns typed commands into button clicks and mouse clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// These keys are printed by Show in this order. Each value is read with GetString, so a key
    /// that was never set prints as key= with nothing after it.
    /// </summary>
    static readonly string[] keys = { "pts", "carro2", "carro3", "fase", "player1", "katagrama", "mapicela", "gamati", "pos11" };

    public static void Main(string[] args)
    {
        // Each argument has the form key=value. A value that parses as an int is saved with SetInt
        // and any other value with SetString, so pts=120 saves the number 120 and fase=circuito2
        // saves the text.
        foreach (var arg in args)
        {
            var pair = arg.Split('=', 2);
            int number;
            if (int.TryParse(pair[1], out number))
                PlayerPrefs.SetInt(pair[0], number);
            else
                PlayerPrefs.SetString(pair[0], pair[1]);
        }
        Boot();
        Console.WriteLine(Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line.Trim());
            Console.WriteLine(Show());
        }
    }

    public static void Boot()
    {
        // Build reads the level name that the Start calls leave in Application.loadedLevelName;
        // the tests expect menu1 after Boot.
        new GameObject("iniciarjogo").AddComponent<iniciarjogo>();
        Call("Start");
        Build(Application.loadedLevelName);
    }

    /// <summary>
    /// menu1 builds the menu. Any other name builds a race: a spawn at (30, 0, 5), the finish
    /// manager, and an object tagged next at (50, 20, 0), which a click at 50 20 hits through the
    /// stub raycast.
    /// </summary>
    static void Build(string level)
    {
        if (level == "menu1")
        {
            var menu = new GameObject("menu1");
            menu.AddComponent<AudioSource>();
            // Only the field names listed here start active; every other GameObject field of menu1
            // is created inactive.
            Wire(menu.AddComponent<menu1>(), "playgameb", "ratingB", "painelBotton", "carro1", "btnext", "btracer", "videoRecompensa");
            Wire(menu.AddComponent<pontosmenu>());
        }
        else
        {
            var spawn = new GameObject("spawn");
            spawn.transform.position = new Vector3(30, 0, 5);
            Wire(spawn.AddComponent<instanciarcarro>(), "carro");
            Wire(new GameObject("final").AddComponent<gerenciadorFinalCorrida>());
            var next = new GameObject("next");
            next.tag = "next";
            next.transform.position = new Vector3(50, 20, 0);
        }
        // These three calls run as one frame over every script on an active object, in the order
        // Unity uses.
        Call("Awake");
        Call("Start");
        Call("Update");
    }

    // Each public GameObject, Text and AudioClip field gets a new object named after it, inactive unless shown.
    static void Wire(MonoBehaviour script, params string[] shown)
    {
        // Fields of any other type keep their default value, so the scripts' code has to set them
        // itself.
        foreach (var field in script.GetType().GetFields())
        {
            var type = field.FieldType;
            if (type == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
            else if (type == typeof(GameObject) || type == typeof(Text))
            {
                var made = new GameObject(field.Name);
                made.SetActive(shown.Contains(field.Name));
                field.SetValue(script, type == typeof(Text) ? made.AddComponent<Text>() : (object)made);
            }
        }
    }

    /// <summary>
    /// DeclaredOnly skips methods inherited from a base class, and Type.EmptyTypes matches only the
    /// overload with no parameters. The result tells whether at least one script had the method.
    /// </summary>
    static bool Call(string method, BindingFlags access = BindingFlags.Public | BindingFlags.NonPublic)
    {
        var called = false;
        foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
        {
            var found = script.GetType().GetMethod(method, access | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (found != null)
            {
                found.Invoke(script, null);
                called = true;
            }
        }
        return called;
    }

    /// <summary>
    /// A click sets the mouse position and marks button 0 as down, so GetMouseButtonDown(0) is true
    /// during the Update below. The reset at the end of Command keeps the click to that single
    /// frame.
    /// </summary>
    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int x, y;
        if (words.Length == 3 && words[0] == "click" && int.TryParse(words[1], out x) && int.TryParse(words[2], out y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.buttonDown = 0;
        }
        else if (words.Length == 2 && words[0] == "load")
        {
            // LoadLevel empties the scene first, so Build starts from nothing and runs Awake,
            // Start and Update only on the new level's scripts.
            Application.LoadLevel(words[1]);
            Build(words[1]);
        }
        else if (!Call(line, BindingFlags.Public))
            Console.WriteLine("No such command: " + line);
        Call("Update");
        Input.buttonDown = -1;
    }

    public static string Show()
    {
        var shown = new List<string>();
        foreach (var o in Object.FindObjectsOfType<GameObject>())
        {
            var p = o.transform.position;
            // An object at the origin is listed by name alone; the spawn, for example, prints as
            // spawn (30, 0, 5).
            shown.Add(p.x == 0 && p.y == 0 && p.z == 0 ? o.name : $"{o.name} ({p.x}, {p.y}, {p.z})");
        }
        var lines = new List<string> { "shown: " + string.Join(", ", shown) };
        // Text objects are listed even when inactive, so a hidden label's value still appears in
        // the output.
        lines.AddRange(Object.FindObjectsOfType<Text>(true).Select(t => t.gameObject.name + ": " + t.text));
        lines.Add("saved: " + string.Join(" ", keys.Select(key => key + "=" + PlayerPrefs.GetString(key))));
        return string.Join(Environment.NewLine, lines);
    }
}
