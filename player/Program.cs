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
/// input, one a line: click PATH, press PATH SECONDS, drag PATH DX DY SECONDS, pinch FROM TO SECONDS,
/// scroll AMOUNT, type PATH TEXT, wait SECONDS, pause SECONDS, dump, quit.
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
        string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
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
            case "drag":
                Drag(Find(parts), new Vector2(Number(words, 2), Number(words, 3)), Number(words, 4, 1f));
                break;
            case "pinch":
                Pinch(Number(words, 1), Number(words, 2), Number(words, 3, 1f));
                break;
            case "scroll":
                Scroll(Number(words, 1));
                break;
            case "type":
                Type(Find(parts, true), parts.Length > 2 ? parts[2] : string.Empty);
                break;
            case "wait":
                EngineLoop.Run(parts.Length > 1 ? ParseFloat(parts[1]) : 1f);
                break;
            case "pause":
                Pause(Number(words, 1, 1f));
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

    /// <summary>The command's word at index i as a number, or otherwise where it is left out.</summary>
    static float Number(string[] words, int i, float otherwise = 0f)
    {
        return i < words.Length ? ParseFloat(words[i]) : otherwise;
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

    static Vector2 Centre
    {
        get { return new Vector2(Screen.width / 2f, Screen.height / 2f); }
    }

    // Input's one touch.
    static void Finger(Vector2 position, Vector2 delta, TouchPhase phase)
    {
        Input.SetTouches(new Touch { position = position, deltaPosition = delta, phase = phase });
    }

    /// <summary>
    /// Runs frames for the seconds of game time, one at least; at the start of each, where Unity
    /// reads the touches, each() gets how far through the seconds that frame's time is, 1 on the last.
    /// </summary>
    static void Frames(float seconds, Action<float> each)
    {
        float start = Time.time;
        do
        {
            EngineLoop.Post(() => each(Math.Min(1f, (Time.time - start) / seconds)));
            EngineLoop.Frame();
        }
        while (!EngineLoop.IsQuit && Time.time - start < seconds);
    }

    /// <summary>
    /// A click is a press of no length: enter, down, then up and click on the same object, each
    /// going to the first handler up the parent chain, as the event system does. The finger is
    /// Input's one touch at the screen's centre meanwhile: Began on the first frame, Stationary
    /// while held, Ended on the frame it lifts.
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
        Finger(Centre, Vector2.zero, TouchPhase.Began);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerEnterHandler);
        data.pointerPress = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
        // Held for the seconds of game time and of wall-clock time both, as a press in Unity lasts
        // for Time.realtimeSinceStartup too; the frames never run ahead of the wall clock meanwhile.
        var held = Stopwatch.StartNew();
        float down = Time.time;
        do
        {
            double ahead = Time.time - down - held.Elapsed.TotalSeconds;
            if (ahead > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(ahead));
            }
            EngineLoop.Frame();
            Finger(Centre, Vector2.zero, TouchPhase.Stationary);
        }
        while (!EngineLoop.IsQuit && (Time.time - down < seconds || held.Elapsed.TotalSeconds < seconds));
        Finger(Centre, Vector2.zero, TouchPhase.Ended);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerExitHandler);
        EngineLoop.Frame();
        Input.SetTouches();
    }

    /// <summary>
    /// One finger down on the target at the screen's centre, moved by the pixels over the seconds
    /// of game time, then lifted: Input's one touch (Began, Moved each frame, Ended), and the
    /// pointer events in the event system's order, each to the first handler up the parent chain:
    /// enter, down and initialize-potential-drag; begin-drag on the first move and a drag each
    /// frame, with the pointer's position and its move since the last frame; then up, drop on
    /// the target, end-drag and exit, and no click after a drag.
    /// </summary>
    public static void Drag(GameObject target, Vector2 move, float seconds)
    {
        if (target == null)
        {
            return;
        }
        Vector2 from = Centre;
        var data = new PointerEventData(EventSystem.current);
        var hit = new RaycastResult { gameObject = target, screenPosition = from };
        data.pointerCurrentRaycast = hit;
        data.pointerPressRaycast = hit;
        data.pointerEnter = target;
        data.position = from;
        // The object that drags is the first up the parents with a drag handler, as the event system finds it.
        for (Transform t = target.transform; t != null && data.pointerDrag == null; t = t.parent)
        {
            if (t.GetComponents<IDragHandler>().Length > 0)
            {
                data.pointerDrag = t.gameObject;
            }
        }
        Finger(from, Vector2.zero, TouchPhase.Began);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerEnterHandler);
        data.pointerPress = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.initializePotentialDragHandler);
        EngineLoop.Frame();
        bool dragging = false;
        Frames(seconds, part =>
        {
            Vector2 at = from + move * part;
            data.delta = at - data.position;
            data.position = at;
            Finger(at, data.delta, TouchPhase.Moved);
            if (!dragging)
            {
                dragging = true;
                ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.beginDragHandler);
            }
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.dragHandler);
        });
        data.delta = Vector2.zero;
        Finger(data.position, Vector2.zero, TouchPhase.Ended);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.dropHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.endDragHandler);
        ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerExitHandler);
        EngineLoop.Frame();
        Input.SetTouches();
    }

    /// <summary>
    /// Two fingers side by side about the screen's centre, from pixels apart, moving to pixels apart
    /// over the seconds of game time, then lifted: Input's two touches, Began, Moved each frame, Ended.
    /// </summary>
    public static void Pinch(float from, float to, float seconds)
    {
        float apart = from;
        Fingers(apart, 0f, TouchPhase.Began);
        EngineLoop.Frame();
        Frames(seconds, part =>
        {
            float now = from + (to - from) * part;
            Fingers(now, now - apart, TouchPhase.Moved);
            apart = now;
        });
        Fingers(apart, 0f, TouchPhase.Ended);
        EngineLoop.Frame();
        Input.SetTouches();
    }

    // Input's two touches, apart pixels apart on a line through the screen's centre, each moved by half the change.
    static void Fingers(float apart, float change, TouchPhase phase)
    {
        var half = new Vector2(apart / 2, 0);
        Input.SetTouches(new Touch { position = Centre - half, deltaPosition = new Vector2(-change / 2, 0), phase = phase },
            new Touch { position = Centre + half, deltaPosition = new Vector2(change / 2, 0), phase = phase });
    }

    /// <summary>The scroll wheel's axis ("Mouse ScrollWheel") is the amount for one frame.</summary>
    public static void Scroll(float amount)
    {
        Input.SetAxis("Mouse ScrollWheel", amount);
        EngineLoop.Frame();
        Input.SetAxis("Mouse ScrollWheel", 0f);
    }

    /// <summary>
    /// The app goes to the background and comes back, as Unity tells each active behaviour: focus
    /// lost and paused, the seconds of wall-clock time with no frames, then resumed and focused.
    /// </summary>
    public static void Pause(float seconds)
    {
        EngineLoop.Send("OnApplicationFocus", false);
        EngineLoop.Send("OnApplicationPause", true);
        Thread.Sleep(TimeSpan.FromSeconds(seconds));
        EngineLoop.Send("OnApplicationPause", false);
        EngineLoop.Send("OnApplicationFocus", true);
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
