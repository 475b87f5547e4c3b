/// <summary>
/// A plain stand-in for the iOS plug-in that routes audio to the loudspeaker: nothing to route on
/// this platform.
/// </summary>
public static class iPhoneSpeaker
{
    public static void ForceToSpeaker()
    {
    }
}
