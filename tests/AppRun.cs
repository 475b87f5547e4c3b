using System;
using System.Diagnostics;
using System.IO;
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
        using (Process process = Process.Start(info))
        {
            var error = process.StandardError.ReadToEndAsync();
            process.StandardInput.Write(commands);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(120000), "the player did not end");
            return output + error.Result;
        }
    }
}
