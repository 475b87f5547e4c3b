using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server;
using Xunit;

/// <summary>
/// The program's start from a fresh data folder against the stand-in server (GAME_SERVER), run to
/// the book, then a second start on the same folder, run until the book's Lua has done its Main. The
/// job tests read what they printed, asked the server for and left in the data folder.
/// </summary>
public class FreshStart : IDisposable
{
    public readonly StandInServer Server = new StandInServer();
    public readonly string Data = AppRun.NewDataFolder();
    public readonly string First;
    public readonly string[] FirstRequests;
    public readonly string Second;
    public readonly string[] SecondRequests;

    public FreshStart()
    {
        Server.Start(0);
        First = ToTheBook(Server, Data);
        FirstRequests = Server.Requests.ToArray();
        Second = AppRun.Player(Data, Setting(Server), new[] { (BooksMainDone, "quit\n") });
        SecondRequests = Server.Requests.Skip(FirstRequests.Length).ToArray();
    }

    public static Dictionary<string, string> Setting(StandInServer server)
    {
        return new Dictionary<string, string> { ["GAME_SERVER"] = server.BaseUrl };
    }

    /// <summary>
    /// What SwithScene.Goto prints as it enters the book.
    /// </summary>
    public const string EntersTheBook = "[Start]-----------------\npocketvehicle->021611\n";

    /// <summary>
    /// What the served book's Main.lua prints last, when the download it starts ends.
    /// </summary>
    public const string BooksMainDone = "download end";

    /// <summary>
    /// Runs the player (after the steps) until it enters the book, then quits it.
    /// </summary>
    public static string ToTheBook(StandInServer server, string data, params (string, string)[] steps)
    {
        return AppRun.Player(data, Setting(server), steps.Append((EntersTheBook, "quit\n")).ToArray());
    }

    /// <summary>
    /// The app's stored table (info.bytes).
    /// </summary>
    public static StaticLogicTable Table(string data)
    {
        var table = new StaticLogicTable();
        Assert.True(File.ReadAllBytes(Path.Combine(data, "info.bytes")).FromBytes(table));
        return table;
    }

    public void Dispose()
    {
        Server.Stop();
    }
}

[CollectionDefinition("fresh start")]
public class FreshStartCollection : ICollectionFixture<FreshStart>
{
}
