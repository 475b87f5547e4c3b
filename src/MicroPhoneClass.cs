using LuaInterface;
using UnityEngine;

/// <summary>
/// A plain stand-in for the device plug-in that records speech and has it recognised: it records
/// through the Microphone, and as there is no recognition service here, the text handed to Lua is
/// empty.
/// </summary>
public class MicroPhoneClass : MonoBehaviour
{
    public static MicroPhoneClass Instance;

    void Awake()
    {
        Instance = this;
    }

    public void StartRecord()
    {
        Microphone.Start(null, false, 10, 16000);
    }

    /// <summary>
    /// Ends the recording and calls func with the recognised text.
    /// </summary>
    public void StopRecord(string lan, LuaFunction func)
    {
        Microphone.End(null);
        if (func != null)
        {
            func.Call(string.Empty);
        }
    }
}
