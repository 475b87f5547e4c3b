// Stand-in for FMOD Studio's C# API (FMOD, FMOD.Studio; native audio): so far only the handle base class,
// the event instance handle and the event callback flags that src's FMODEventCallback names, and the
// callback delegate types (with the enums and the string wrapper in their signatures) that tolua's
// DelegateFactory builds from Lua functions. The enums get their members with the FMOD work.
using System;

namespace FMOD
{
    public enum RESULT
    {
        OK,
    }

    [Flags]
    public enum TIMEUNIT : uint
    {
    }

    [Flags]
    public enum MEMORY_TYPE : uint
    {
    }

    [Flags]
    public enum DEBUG_FLAGS : uint
    {
    }

    [Flags]
    public enum SYSTEM_CALLBACK_TYPE : uint
    {
    }

    public enum CHANNELCONTROL_TYPE
    {
    }

    public enum CHANNELCONTROL_CALLBACK_TYPE
    {
    }

    /// <summary>A native UTF-8 string handed to a callback.</summary>
    public struct StringWrapper
    {
        IntPtr nativeUtf8Ptr;
    }

    public delegate RESULT FILE_CLOSECALLBACK(IntPtr handle, IntPtr userdata);
    public delegate RESULT FILE_SEEKCALLBACK(IntPtr handle, uint pos, IntPtr userdata);
    public delegate RESULT FILE_ASYNCREADCALLBACK(IntPtr handle, IntPtr info, IntPtr userdata);
    public delegate RESULT FILE_ASYNCCANCELCALLBACK(IntPtr handle, IntPtr userdata);
    public delegate RESULT SYSTEM_CALLBACK(IntPtr systemraw, SYSTEM_CALLBACK_TYPE type, IntPtr commanddata1, IntPtr commanddata2, IntPtr userdata);
    public delegate float CB_3D_ROLLOFFCALLBACK(IntPtr channelraw, float distance);
    public delegate RESULT ASYNCREADINFO_DONE_CALLBACK(IntPtr info, RESULT result);
    public delegate RESULT SOUND_PCMREADCALLBACK(IntPtr soundraw, IntPtr data, uint datalen);
    public delegate RESULT SOUND_PCMSETPOSCALLBACK(IntPtr soundraw, int subsound, uint position, TIMEUNIT postype);
    public delegate RESULT SOUND_NONBLOCKCALLBACK(IntPtr soundraw, RESULT result);
    public delegate void MEMORY_FREE_CALLBACK(IntPtr ptr, MEMORY_TYPE type, StringWrapper sourcestr);
    public delegate RESULT DEBUG_CALLBACK(DEBUG_FLAGS flags, string file, int line, string func, string message);
    public delegate RESULT CHANNEL_CALLBACK(IntPtr channelraw, CHANNELCONTROL_TYPE controltype, CHANNELCONTROL_CALLBACK_TYPE type, IntPtr commanddata1, IntPtr commanddata2);

    public class HandleBase
    {
        protected IntPtr rawPtr;

        public HandleBase(IntPtr newPtr)
        {
            rawPtr = newPtr;
        }
    }
}

namespace FMOD.Studio
{
    [Flags]
    public enum SYSTEM_CALLBACK_TYPE : uint
    {
    }

    [Flags]
    public enum LOAD_BANK_FLAGS : uint
    {
    }

    public delegate RESULT SYSTEM_CALLBACK(IntPtr system, SYSTEM_CALLBACK_TYPE type, IntPtr parameters, IntPtr userdata);
    public delegate RESULT EVENT_CALLBACK(EVENT_CALLBACK_TYPE type, IntPtr eventInstance, IntPtr parameters);
    public delegate RESULT COMMANDREPLAY_FRAME_CALLBACK(IntPtr replay, int commandIndex, float currentTime, IntPtr userdata);

    [Flags]
    public enum EVENT_CALLBACK_TYPE : uint
    {
        CREATED = 0x1,
        DESTROYED = 0x2,
        STARTED = 0x4,
        RESTARTED = 0x8,
        STOPPED = 0x10,
        START_FAILED = 0x20,
        CREATE_PROGRAMMER_SOUND = 0x40,
        DESTROY_PROGRAMMER_SOUND = 0x80,
        PLUGIN_CREATED = 0x100,
        PLUGIN_DESTROYED = 0x200,
        TIMELINE_MARKER = 0x400,
        TIMELINE_BEAT = 0x800,
        ALL = 0xFFFFFFFF,
    }

    public class EventInstance : HandleBase
    {
        public EventInstance(IntPtr raw) : base(raw)
        {
        }
    }
}
