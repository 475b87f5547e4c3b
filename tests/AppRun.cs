using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the app: the player as its own process (the app's singletons live as long as the process),
/// or the engine in this process on a fresh data folder for the rules.
/// </summary>
public static class AppRun
{
    public static string NewDataFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// The engine in this process, on a fresh data folder, a twentieth of a second a frame, or in
    /// real time with a step of 0 where other threads take part.
    /// </summary>
    public static string Engine(float step = 0.05f)
    {
        string data = NewDataFolder();
        EngineLoop.Configure(data, NetworkReachability.ReachableViaLocalAreaNetwork, step);
        return data;
    }

    /// <summary>
    /// Starts the player on the data folder with the commands on its standard input and returns
    /// what it printed. Its frames run in real time unless the arguments set a fixed step.
    /// </summary>
    public static string Player(string data, string commands, params string[] args)
    {
        return Player(data, null, new[] { ((string)null, commands) }, args);
    }

    /// <summary>
    /// The player with these environment variables (e.g. GAME_SERVER). Each step waits until the
    /// output holds its text (none: at once), then sends its commands; the last step should quit.
    /// </summary>
    public static string Player(string data, IDictionary<string, string> env, (string Until, string Commands)[] steps, params string[] args)
    {
        var info = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
        foreach (string arg in new[] { "--data", data, "--seconds", "600" })
        {
            info.ArgumentList.Add(arg);
        }
        foreach (string arg in args)
        {
            info.ArgumentList.Add(arg);
        }
        foreach (KeyValuePair<string, string> variable in env ?? new Dictionary<string, string>())
        {
            info.Environment[variable.Key] = variable.Value;
        }
        var output = new StringBuilder();
        Func<string> printed = () => { lock (output) return output.ToString(); };
        DataReceivedEventHandler print = (sender, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
        using (Process process = Process.Start(info))
        {
            try
            {
                process.OutputDataReceived += print;
                process.ErrorDataReceived += print;
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                foreach ((string until, string commands) in steps)
                {
                    Assert.True(until == null || Within(60, () => printed().Contains(until)), "no \"" + until + "\" in:\n" + printed());
                    process.StandardInput.Write(commands);
                    process.StandardInput.Flush();
                }
                process.StandardInput.Close();
                Assert.True(process.WaitForExit(120000), "the player did not end:\n" + printed());
                process.WaitForExit();
                return printed();
            }
            finally
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
        }
    }

    /// <summary>
    /// Polls the condition until it holds or the seconds have passed.
    /// </summary>
    public static bool Within(double seconds, Func<bool> condition)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.UtcNow > end)
            {
                return false;
            }
            Thread.Sleep(50);
        }
        return true;
    }
}
