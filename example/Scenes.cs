// The build settings: scenes 0 to 5, each made in code with the objects and wiring that its scripts
// look up. No art is drawn; lost texts are numbered placeholders. See README.md.
using System;
using UnityEngine;

public static partial class Scenes
{
    public static void Build(int n)
    {
        switch (n)
        {
            case 0:
                Obj("HealthGameAdvice").AddComponent<HealthGameAdvice>();
                break;
            case 1:
                Menu();
                break;
            case 2:
            case 3:
            case 4:
            case 5:
                Level(n == 5);
                break;
            default:
                Console.WriteLine("-- scene " + n + " is not made yet");
                return;
        }
        Console.WriteLine("-- scene " + n);
    }

    /// <summary>A new object at a local position under a parent.</summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }
}
