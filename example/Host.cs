// The Unity player's part: the build settings, the frame loop at 30 frames a second, and a
// player's input typed as lines. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
    static int printed;

    public static void Main()
    {
        Start();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Loads scene 0 of the build settings.</summary>
    public static void Start()
    {
        Engine.BuildScene = Scenes.Build;
        Engine.LoadScene(0);
        PrintCalls();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.Quit; i++)
        {
            Engine.Frame();
            PrintCalls();
        }
    }

    static void PrintCalls()
    {
        for (; printed < Engine.AndroidCalls.Count; printed++) Console.WriteLine("android: " + Engine.AndroidCalls[printed]);
        printed = Engine.AndroidCalls.Count;
    }

    /// <summary>
    /// One typed line: wait, key, send, click, touch, leave or show. A button's message goes to the
    /// scene's objects that have the method: copies made at run time are no button's target.
    /// </summary>
    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        switch (w[0] + "/" + w.Length)
        {
            case "wait/2":
                Frames((int)Math.Round(double.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture) * 30));
                break;
            case "key/2":
                Engine.Press(Enum.Parse<KeyCode>(w[1]));
                Frames(1);
                break;
            case "send/2":
            case "send/3":
                object arg = null;
                if (w.Length == 3) arg = int.TryParse(w[2], out int n) ? n : (object)Find(w[2]) ?? w[2];
                foreach (GameObject g in Active().Where(g => !g.name.EndsWith("(Clone)") && g.GetComponents<MonoBehaviour>().Any(s => Engine.Has(s, w[1], w.Length - 2))).ToList())
                {
                    g.SendMessage(w[1], arg);
                }
                break;
            case "click/2":
                Find(w[1])?.SendMessage("OnClick");
                break;
            case "touch/3":
            case "leave/3":
                GameObject a = Find(w[1]), b = Find(w[2]);
                if (a != null && b != null) Engine.Contact(a, b, w[0] == "touch");
                break;
            case "show/1":
                foreach (GameObject root in Engine.Roots) Show(root, "");
                break;
            default:
                Console.WriteLine("? " + line);
                break;
        }
        PrintCalls();
    }

    /// <summary>The active objects, roots first, each followed by its children.</summary>
    public static IEnumerable<GameObject> Active()
    {
        return Engine.Roots.SelectMany(Tree).Where(g => g.activeInHierarchy);
    }

    static IEnumerable<GameObject> Tree(GameObject g)
    {
        yield return g;
        for (int i = 0; i < g.transform.childCount; i++)
        {
            foreach (GameObject c in Tree(g.transform.GetChild(i).gameObject)) yield return c;
        }
    }

    /// <summary>The first active object of that name, or whose path ends in it ("js/0"), or null.</summary>
    public static GameObject Find(string name)
    {
        return Active().FirstOrDefault(g => ("/" + Path(g)).EndsWith("/" + name));
    }

    static string Path(GameObject g)
    {
        return g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
    }

    static void Show(GameObject g, string indent)
    {
        if (!g.activeInHierarchy) return;
        UILabel label = g.GetComponent<UILabel>();
        UISprite sprite = g.GetComponent<UISprite>();
        string text = label != null ? " \"" + label.text + "\"" : sprite != null ? " [" + sprite.spriteName + "]" : "";
        Console.WriteLine(indent + g.name + text);
        for (int i = 0; i < g.transform.childCount; i++) Show(g.transform.GetChild(i).gameObject, indent + "  ");
    }
}
