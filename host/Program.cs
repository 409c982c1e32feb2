// The start: a console program that does the Unity player's part. It builds scene N (default 0,
// the main menu) from the scene table, runs frames, and turns the commands it reads from standard
// input, one a line, into touches, drags and contacts:
//   tap NAME | press NAME | release NAME | drag NAME X Y | hit A B | stay A B SECONDS
//   scene N | wait SECONDS | print NAME | print GameManager.FIELD | add NAME TYPE [FIELD=VALUE...]
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static bool fresh;

    static void Main(string[] args)
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.BuildScene = i => { SceneTable.Build(i); fresh = true; };
        SceneManager.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
        Settle();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            try { Run(w); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("? " + line.Trim()); }
            Settle();
        }
    }

    /// <summary>Ends the frame; a scene just built gets its first frame, so its Start runs.</summary>
    static void Settle()
    {
        Engine.EndFrame();
        while (fresh) { fresh = false; Engine.Frame(); }
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "tap": if (Button(w[1], true)) Button(w[1], false); break;
            case "press": Button(w[1], true); break;
            case "release": Button(w[1], false); break;
            case "drag": Drag(w[1], F(w[2]), F(w[3])); break;
            case "hit":
                Need(w[1]).SendMessage("OnCollisionEnter2D", new Collision2D(Need(w[2])));
                break;
            case "stay":
                GameObject a = Need(w[1]), b = Need(w[2]);
                Collider2D other = b.GetComponents<Collider2D>().FirstOrDefault() ?? b.GetComponent<BoxCollider2D>();
                for (int i = 0, n = (int)Math.Round(F(w[3]) * 60); i < n; i++)
                {
                    a.SendMessage("OnTriggerStay2D", other);
                    Engine.Frame();
                }
                break;
            case "scene": SceneManager.LoadScene(int.Parse(w[1])); break;
            case "wait": Engine.Wait(F(w[1])); break;
            case "print": Print(w[1]); break;
            case "add": Add(w); break;
            default: Console.WriteLine("? " + string.Join(" ", w)); break;
        }
    }

    /// <summary>Add Component, with the inspector's FIELD=VALUE settings (a number, an enum's index, or an object's name for a Transform).</summary>
    static void Add(string[] w)
    {
        Type type = typeof(GameManager).Assembly.GetType(w[2]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + w[2]);
        if (type == null) { Console.WriteLine("add: no type " + w[2]); return; }
        GameObject go = Engine.Lookup(w[1]) ?? new GameObject(w[1]);
        Component c = go.AddComponent(type);
        foreach (string setting in w.Skip(3))
        {
            string[] kv = setting.Split('=');
            FieldInfo f = type.GetField(kv[0]);
            f.SetValue(c, f.FieldType == typeof(Transform) ? Need(kv[1]).transform
                : f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, (int)F(kv[1])) : Convert.ChangeType(F(kv[1]), f.FieldType));
        }
    }

    static GameObject Need(string name)
    {
        GameObject go = Engine.Lookup(name);
        if (go == null) throw new FormatException();
        return go;
    }

    /// <summary>Presses or releases a tk2dButton, only while it and its collider are enabled.</summary>
    static bool Button(string name, bool down)
    {
        GameObject go = Engine.Lookup(name);
        tk2dButton button = go == null ? null : go.GetComponents<tk2dButton>().FirstOrDefault();
        if (button == null || !go.activeInHierarchy || !button.enabled || !go.GetComponent<BoxCollider>().enabled)
        {
            Console.WriteLine(name + ": not enabled");
            return false;
        }
        if (down) button.Press(); else button.Release();
        return true;
    }

    static bool Grabbable(GameObject go)
    {
        return go && go.activeInHierarchy && go.GetComponents<Collider>().Any(c => c.enabled);
    }

    /// <summary>Mouse down on the object, moved in steps of at most 0.05 to (x, y) with a frame each, then up.</summary>
    static void Drag(string name, float x, float y)
    {
        GameObject go = Engine.Lookup(name);
        if (!Grabbable(go)) { Console.WriteLine("drag " + name + ": no enabled collider"); return; }
        Vector3 start = go.transform.position, end = new Vector3(x, y, start.z);
        Input.mousePosition = start;
        go.SendMessage("OnMouseDown");
        Engine.EndFrame();
        int steps = Math.Max(1, (int)Math.Ceiling((end - start).magnitude / 0.05f));
        for (int i = 1; i <= steps; i++)
        {
            if (!Grabbable(go)) return;
            Input.mousePosition = Vector3.Lerp(start, end, (float)i / steps);
            go.SendMessage("OnMouseDrag");
            Engine.Frame();
        }
        if (Grabbable(go)) go.SendMessage("OnMouseUp");
    }

    static void Print(string name)
    {
        if (name.StartsWith("GameManager."))
        {
            FieldInfo f = typeof(GameManager).GetField(name.Substring(12));
            Console.WriteLine(f == null ? name + ": no such field" : name + " = " + f.GetValue(GameManager.Instance));
            return;
        }
        GameObject go = Engine.Lookup(name);
        if (go == null) { Console.WriteLine(name + ": none"); return; }
        Transform t = go.transform;
        SpriteRenderer sr = go.GetComponents<SpriteRenderer>().FirstOrDefault();
        tk2dSprite tk = go.GetComponents<tk2dSprite>().FirstOrDefault();
        tk2dButton button = go.GetComponents<tk2dButton>().FirstOrDefault();
        Collider collider = go.GetComponents<Collider>().FirstOrDefault();
        AudioSource audio = go.GetComponents<AudioSource>().FirstOrDefault();
        WheelJoint2D joint = go.GetComponents<WheelJoint2D>().FirstOrDefault();
        string sprite = sr != null ? (sr.sprite ? sr.sprite.name : "none") : tk != null ? tk.spriteName : "-";
        Console.WriteLine(name + " pos " + t.position + " scale " + t.localScale + " rot " + t.eulerAngles.z.ToString("0.00")
            + " active " + go.activeInHierarchy + " sprite " + sprite
            + " color " + (sr != null ? sr.color.ToString() : tk != null ? tk.color.ToString() : "-")
            + " material " + (sr != null ? sr.material.color.a.ToString("0.00") : "-")
            + " button " + (button != null ? button.enabled.ToString() : "-")
            + " collider " + (collider != null ? collider.enabled.ToString() : "-")
            + (audio != null ? " playing " + audio.isPlaying : "")
            + (joint != null ? " motor " + joint.motor.motorSpeed.ToString("0.00") : ""));
    }
}
