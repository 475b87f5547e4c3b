using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start. Does what the app's first scene does (a GameObject holding NeoStart and
/// ReventIndulgeSystemControl), then runs the engine's frames and reads commands on standard
/// input, one a line: click PATH, press PATH SECONDS, type PATH TEXT, wait SECONDS, dump, quit.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = "data";
        NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        float step = 0f;
        float seconds = -1f;
        string cameraImage = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--data": data = args[i + 1]; break;
                case "--reachability": reachability = ParseReachability(args[i + 1]); break;
                case "--fixed-step": step = float.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                case "--seconds": seconds = float.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                case "--camera-image": cameraImage = args[i + 1]; break;
                case "--microphone": Microphone.UseFile(Path.GetFullPath(args[i + 1])); break;
                default:
                    Console.Error.WriteLine("usage: Player [--data DIR] [--reachability none|mobile|lan] [--fixed-step SECONDS] [--seconds N] [--camera-image FILE] [--microphone FILE]");
                    return 2;
            }
        }

        EngineLoop.Configure(Path.GetFullPath(data), reachability, step, cameraImage);
        FirstScene.Load();

        var commands = new ConcurrentQueue<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                commands.Enqueue(line);
            }
        }) { IsBackground = true };
        reader.Start();

        while (!EngineLoop.IsQuit && (seconds < 0 || Time.time < seconds))
        {
            if (commands.TryDequeue(out string command))
            {
                Console.WriteLine("> " + command);
                Commands.Execute(command);
            }
            else
            {
                EngineLoop.Frame();
            }
        }
        Console.Out.Flush();
        return 0;
    }

    static NetworkReachability ParseReachability(string value)
    {
        switch (value)
        {
            case "none": return NetworkReachability.NotReachable;
            case "mobile": return NetworkReachability.ReachableViaCarrierDataNetwork;
            default: return NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }
}

/// <summary>
/// The app's first scene: one GameObject named as StartCSWrap looks NeoStart up, holding the
/// child lock timer that SwithScene reads, NeoStart, whose Awake runs the start-up chain, and
/// LogPlugin, which hands the analytics messages (start, duration, quit) to the log plug-in.
/// </summary>
public static class FirstScene
{
    public static GameObject Load()
    {
        var go = new GameObject(typeof(NeoStart).ToString().ToLower());
        go.AddComponent<ReventIndulgeSystemControl>();
        go.AddComponent<NeoStart>();
        go.AddComponent<LogPlugin>();
        return go;
    }
}

/// <summary>
/// The player's commands. A PATH names an active object under the UI root by the end of its path,
/// names joined by '/' with the "#id" suffixes the panels add left out, e.g. "uipanelmessagebox.bytes/double/double/btn_ok";
/// where several match, the last drawn one is taken.
/// </summary>
public static class Commands
{
    public static void Execute(string command)
    {
        string[] parts = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
        {
            return;
        }
        switch (parts[0])
        {
            case "click":
                Press(Find(parts), 0f);
                break;
            case "press":
                Press(Find(parts), parts.Length > 2 ? ParseFloat(parts[2]) : 1f);
                break;
            case "type":
                Type(Find(parts, true), parts.Length > 2 ? parts[2] : string.Empty);
                break;
            case "wait":
                EngineLoop.Run(parts.Length > 1 ? ParseFloat(parts[1]) : 1f);
                break;
            case "dump":
                Console.Write(Dump());
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    static float ParseFloat(string value)
    {
        return float.Parse(value, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string[] parts, bool make = false)
    {
        if (parts.Length < 2)
        {
            return null;
        }
        GameObject found = make ? FindOrMake(parts[1]) : FindUnderRoot(parts[1]);
        if (found == null)
        {
            Console.WriteLine("not found: " + parts[1]);
        }
        return found;
    }

    public static GameObject FindUnderRoot(string path)
    {
        GameObject root = Singleton<UGUIManager>.Instance.Root;
        if (root == null)
        {
            return null;
        }
        string wanted = "/" + path.Trim('/');
        GameObject found = null;
        Walk(root.transform, string.Empty, 0, (t, p, depth) =>
        {
            if (("/" + p).EndsWith(wanted, StringComparison.Ordinal))
            {
                found = t.gameObject;
            }
        });
        return found;
    }

    /// <summary>
    /// The object at the path or, where the code has not looked it up yet, the rest of the path
    /// below the nearest object found, made as Find makes it on a placeholder prefab.
    /// </summary>
    static GameObject FindOrMake(string path)
    {
        string[] names = path.Trim('/').Split('/');
        for (int n = names.Length; n > 0; n--)
        {
            GameObject found = FindUnderRoot(string.Join("/", names, 0, n));
            if (found != null)
            {
                Transform made = found.transform.Find(string.Join("/", names, n, names.Length - n));
                return made == null ? null : made.gameObject;
            }
        }
        return null;
    }

    static void Walk(Transform t, string parentPath, int depth, Action<Transform, string, int> visit)
    {
        if (!t.gameObject.activeInHierarchy)
        {
            return;
        }
        string path = parentPath.Length == 0 ? PlainName(t.name) : parentPath + "/" + PlainName(t.name);
        visit(t, path, depth);
        for (int i = 0; i < t.childCount; i++)
        {
            Walk(t.GetChild(i), path, depth + 1, visit);
        }
    }

    static string PlainName(string name)
    {
        return Regex.Replace(name, "#-?[0-9]+$", string.Empty);
    }

    /// <summary>
    /// A click is a press of no length: enter, down, then up and click on the same object, each
    /// going to the first handler up the parent chain, as the event system does.
    /// </summary>
    public static void Press(GameObject target, float seconds)
    {
        if (target == null)
        {
            return;
        }
        var data = new PointerEventData(EventSystem.current);
        var hit = new RaycastResult { gameObject = target };
        data.pointerCurrentRaycast = hit;
        data.pointerPressRaycast = hit;
        data.pointerEnter = target;
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerEnterHandler);
        data.pointerPress = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
        // Held for the seconds of game time and of wall-clock time both, as a press in Unity lasts
        // for Time.realtimeSinceStartup too; the frames never run ahead of the wall clock meanwhile.
        var held = Stopwatch.StartNew();
        float down = Time.time;
        while (!EngineLoop.IsQuit && (Time.time - down < seconds || held.Elapsed.TotalSeconds < seconds))
        {
            double ahead = Time.time - down - held.Elapsed.TotalSeconds;
            if (ahead > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(ahead));
            }
            EngineLoop.Frame();
        }
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerExitHandler);
    }

    public static void Type(GameObject target, string text)
    {
        InputField field = target == null ? null : target.GetComponent<InputField>();
        if (field == null)
        {
            Console.WriteLine("no InputField");
            return;
        }
        field.text = text;
        field.onEndEdit.Invoke(text);
    }

    /// <summary>
    /// The active objects under the UI root, one a line, indented by depth, each Text's text after
    /// its object's name.
    /// </summary>
    public static string Dump()
    {
        var sb = new StringBuilder();
        GameObject root = Singleton<UGUIManager>.Instance.Root;
        if (root == null)
        {
            return "(no UI root)\n";
        }
        Walk(root.transform, string.Empty, 0, (t, p, depth) =>
        {
            sb.Append(' ', 2 * depth);
            sb.Append(t.name);
            // GetComponents, not GetComponent: a placeholder prefab would make the Text it is asked for.
            foreach (Text text in t.GetComponents<Text>())
            {
                sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
            }
            sb.Append('\n');
        });
        return sb.ToString();
    }
}
