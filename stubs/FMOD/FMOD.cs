// Stand-in for FMOD Studio's C# API (FMOD, FMOD.Studio; native audio): so far only the handle base class,
// the event instance handle and the event callback flags that src's FMODEventCallback names.
using System;

namespace FMOD
{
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
