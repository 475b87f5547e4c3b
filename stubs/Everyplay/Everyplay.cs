// Stand-in for Everyplay (screen recording service) and its EveryplayLocalSave helper: recording is not
// supported here, so StartRecording / StopRecording do nothing, ReadyForRecording never fires, and a save
// finds no video (SavedPath stays null).
using System.Collections;

public static class Everyplay
{
    public delegate void ReadyForRecordingDelegate(bool enabled);

    public static event ReadyForRecordingDelegate ReadyForRecording;

    public static bool IsSupported()
    {
        return false;
    }

    public static bool IsRecordingSupported()
    {
        return false;
    }

    public static void StartRecording()
    {
    }

    public static void StopRecording()
    {
    }
}

public static class EveryplayLocalSave
{
    public static string SavedPath { get; private set; }

    public static void SaveTo(string path)
    {
        SavedPath = null;
    }

    public static IEnumerator SaveToAsync(string path)
    {
        SavedPath = null;
        yield break;
    }
}
