// Stand-in for FMOD's low-level C# API (namespace FMOD): the enums, value types, callback delegates and static
// entry points (Factory, Memory, Debug, PRESET, VERSION) that src's tolua wraps and DelegateFactory name.
// A plain stand-in: there is no audio engine here. The handle classes are in FMOD.Handles.cs.
using System;

namespace FMOD
{
    /// <summary>
    /// This stub's RESULT has only these two codes, while FMOD's enum has many error codes. No stub
    /// call can report a missing file, a bad handle or similar failures.
    /// </summary>
    public enum RESULT
    {
        OK,
        ERR_INVALID_PARAM,
    }

    [Flags]
    public enum TIMEUNIT : uint
    {
        MS = 0x1, PCM = 0x2, PCMBYTES = 0x4, RAWBYTES = 0x8, PCMFRACTION = 0x10,
        MODORDER = 0x20, MODROW = 0x40, MODPATTERN = 0x80, BUFFERED = 0x100,
    }

    [Flags]
    public enum MEMORY_TYPE : uint
    {
    }

    [Flags]
    public enum DEBUG_FLAGS : uint
    {
    }

    public enum DEBUG_MODE { TTY, FILE, CALLBACK }

    [Flags]
    public enum SYSTEM_CALLBACK_TYPE : uint
    {
        DEVICELISTCHANGED = 0x1, DEVICELOST = 0x2, MEMORYALLOCATIONFAILED = 0x4, THREADCREATED = 0x8,
        BADDSPCONNECTION = 0x10, PREMIX = 0x20, POSTMIX = 0x40, ERROR = 0x80, MIDMIX = 0x100,
        THREADDESTROYED = 0x200, PREUPDATE = 0x400, POSTUPDATE = 0x800, RECORDLISTCHANGED = 0x1000,
        ALL = 0xFFFFFFFF,
    }

    public enum CHANNELCONTROL_TYPE { CHANNEL, CHANNELGROUP }

    public enum CHANNELCONTROL_CALLBACK_TYPE { END, VIRTUALVOICE, SYNCPOINT, OCCLUSION, MAX }

    [Flags]
    public enum CHANNELMASK : uint
    {
        FRONT_LEFT = 0x1, FRONT_RIGHT = 0x2, FRONT_CENTER = 0x4, LOW_FREQUENCY = 0x8, SURROUND_LEFT = 0x10,
        SURROUND_RIGHT = 0x20, BACK_LEFT = 0x40, BACK_RIGHT = 0x80, BACK_CENTER = 0x100,
        STEREO = FRONT_LEFT | FRONT_RIGHT,
        LRC = FRONT_LEFT | FRONT_RIGHT | FRONT_CENTER,
        QUAD = FRONT_LEFT | FRONT_RIGHT | SURROUND_LEFT | SURROUND_RIGHT,
        SURROUND = FRONT_LEFT | FRONT_RIGHT | FRONT_CENTER | SURROUND_LEFT | SURROUND_RIGHT,
        _5POINT1 = FRONT_LEFT | FRONT_RIGHT | FRONT_CENTER | LOW_FREQUENCY | SURROUND_LEFT | SURROUND_RIGHT,
        _5POINT1_REARS = FRONT_LEFT | FRONT_RIGHT | FRONT_CENTER | LOW_FREQUENCY | BACK_LEFT | BACK_RIGHT,
        _7POINT0 = FRONT_LEFT | FRONT_RIGHT | FRONT_CENTER | SURROUND_LEFT | SURROUND_RIGHT | BACK_LEFT | BACK_RIGHT,
        _7POINT1 = _7POINT0 | LOW_FREQUENCY,
    }

    public enum CHANNELORDER { DEFAULT, WAVEFORMAT, PROTOOLS, ALLMONO, ALLSTEREO, ALSA, MAX }

    [Flags]
    public enum DRIVER_STATE : uint { CONNECTED = 0x1, DEFAULT = 0x2 }

    public enum DSPCONNECTION_TYPE { STANDARD, SIDECHAIN, SEND, SEND_SIDECHAIN, MAX }

    public enum DSP_RESAMPLER { DEFAULT, NOINTERP, LINEAR, CUBIC, SPLINE, MAX }

    /// <summary>
    /// No members in this stub, unlike FMOD, whose DSP_TYPE names its built-in effect types.
    /// </summary>
    public enum DSP_TYPE
    {
    }

    public enum ERRORCALLBACK_INSTANCETYPE
    {
        NONE, SYSTEM, CHANNEL, CHANNELGROUP, CHANNELCONTROL, SOUND, SOUNDGROUP, DSP, DSPCONNECTION, GEOMETRY,
        REVERB3D, STUDIO_SYSTEM, STUDIO_EVENTDESCRIPTION, STUDIO_EVENTINSTANCE, STUDIO_PARAMETERINSTANCE,
        STUDIO_CUEINSTANCE, STUDIO_BUS, STUDIO_VCA, STUDIO_BANK, STUDIO_COMMANDREPLAY,
    }

    [Flags]
    public enum INITFLAGS : uint
    {
        NORMAL = 0, STREAM_FROM_UPDATE = 0x1, MIX_FROM_UPDATE = 0x2, _3D_RIGHTHANDED = 0x4, CHANNEL_LOWPASS = 0x8,
        CHANNEL_DISTANCEFILTER = 0x10, PROFILE_ENABLE = 0x20, VOL0_BECOMES_VIRTUAL = 0x40,
        GEOMETRY_USECLOSEST = 0x80, PREFER_DOLBY_DOWNMIX = 0x100, THREAD_UNSAFE = 0x200, PROFILE_METER_ALL = 0x400,
    }

    [Flags]
    public enum MODE : uint
    {
        DEFAULT = 0, LOOP_OFF = 1u << 0, LOOP_NORMAL = 1u << 1, LOOP_BIDI = 1u << 2, _2D = 1u << 3, _3D = 1u << 4,
        CREATESTREAM = 1u << 5, CREATESAMPLE = 1u << 6, CREATECOMPRESSEDSAMPLE = 1u << 7, OPENUSER = 1u << 8,
        OPENMEMORY = 1u << 9, OPENMEMORY_POINT = 1u << 10, OPENRAW = 1u << 11, OPENONLY = 1u << 12,
        ACCURATETIME = 1u << 13, MPEGSEARCH = 1u << 14, NONBLOCKING = 1u << 15, UNIQUE = 1u << 16,
        _3D_HEADRELATIVE = 1u << 17, _3D_WORLDRELATIVE = 1u << 18, _3D_INVERSEROLLOFF = 1u << 19,
        _3D_LINEARROLLOFF = 1u << 20, _3D_LINEARSQUAREROLLOFF = 1u << 21, _3D_INVERSETAPEREDROLLOFF = 1u << 22,
        _3D_CUSTOMROLLOFF = 1u << 23, _3D_IGNOREGEOMETRY = 1u << 24, IGNORETAGS = 1u << 25, LOWMEM = 1u << 26,
        LOADSECONDARYRAM = 1u << 27, VIRTUAL_PLAYFROMSTART = 1u << 28,
    }

    public enum OPENSTATE { READY, LOADING, ERROR, CONNECTING, BUFFERING, SEEKING, PLAYING, SETPOSITION, MAX }

    public enum OUTPUTTYPE
    {
        AUTODETECT, UNKNOWN, NOSOUND, WAVWRITER, NOSOUND_NRT, WAVWRITER_NRT, DSOUND, WINMM, WASAPI, ASIO,
        PULSEAUDIO, ALSA, COREAUDIO, XBOX360, PS3, AUDIOTRACK, OPENSL, WIIU, AUDIOOUT, MAX,
    }

    public enum PLUGINTYPE { OUTPUT, CODEC, DSP, MAX }

    public enum SOUNDGROUP_BEHAVIOR { BEHAVIOR_FAIL, BEHAVIOR_MUTE, BEHAVIOR_STEALLOWEST, MAX }

    public enum SOUND_FORMAT { NONE, PCM8, PCM16, PCM24, PCM32, PCMFLOAT, BITSTREAM, MAX }

    public enum SOUND_TYPE
    {
        UNKNOWN, AIFF, ASF, DLS, FLAC, FSB, IT, MIDI, MOD, MPEG, OGGVORBIS, PLAYLIST, RAW, S3M, USER, WAV, XM, XMA,
        AUDIOQUEUE, AT9, VORBIS, MEDIA_FOUNDATION, MEDIACODEC, FADPCM, MAX,
    }

    public enum SPEAKER
    {
        FRONT_LEFT, FRONT_RIGHT, FRONT_CENTER, LOW_FREQUENCY, SURROUND_LEFT, SURROUND_RIGHT, BACK_LEFT, BACK_RIGHT, MAX,
    }

    public enum SPEAKERMODE { DEFAULT, RAW, MONO, STEREO, QUAD, SURROUND, _5POINT1, _7POINT1, MAX }

    public enum TAGDATATYPE { BINARY, INT, FLOAT, STRING, STRING_UTF16, STRING_UTF16BE, STRING_UTF8, CDTOC, MAX }

    public enum TAGTYPE { UNKNOWN, ID3V1, ID3V2, VORBISCOMMENT, SHOUTCAST, ICECAST, ASF, MIDI, PLAYLIST, FMOD, USER, MAX }

    /// <summary>A native UTF-8 string handed to a callback.</summary>
    public struct StringWrapper
    {
        /// <summary>
        /// This stub offers no way to read the text, unlike FMOD's StringWrapper, which converts
        /// implicitly to a string.
        /// </summary>
        IntPtr nativeUtf8Ptr;
    }

    public delegate RESULT FILE_OPENCALLBACK(StringWrapper name, uint filesize, IntPtr handle, IntPtr userdata);
    public delegate RESULT FILE_CLOSECALLBACK(IntPtr handle, IntPtr userdata);
    public delegate RESULT FILE_READCALLBACK(IntPtr handle, IntPtr buffer, uint sizebytes, uint bytesread, IntPtr userdata);
    public delegate RESULT FILE_SEEKCALLBACK(IntPtr handle, uint pos, IntPtr userdata);
    public delegate RESULT FILE_ASYNCREADCALLBACK(IntPtr handle, IntPtr info, IntPtr userdata);
    public delegate RESULT FILE_ASYNCCANCELCALLBACK(IntPtr handle, IntPtr userdata);
    public delegate RESULT SYSTEM_CALLBACK(IntPtr systemraw, SYSTEM_CALLBACK_TYPE type, IntPtr commanddata1, IntPtr commanddata2, IntPtr userdata);
    public delegate float CB_3D_ROLLOFFCALLBACK(IntPtr channelraw, float distance);
    public delegate RESULT ASYNCREADINFO_DONE_CALLBACK(IntPtr info, RESULT result);
    public delegate RESULT SOUND_PCMREADCALLBACK(IntPtr soundraw, IntPtr data, uint datalen);
    public delegate RESULT SOUND_PCMSETPOSCALLBACK(IntPtr soundraw, int subsound, uint position, TIMEUNIT postype);
    public delegate RESULT SOUND_NONBLOCKCALLBACK(IntPtr soundraw, RESULT result);
    public delegate IntPtr MEMORY_ALLOC_CALLBACK(uint size, MEMORY_TYPE type, StringWrapper sourcestr);
    public delegate IntPtr MEMORY_REALLOC_CALLBACK(IntPtr ptr, uint size, MEMORY_TYPE type, StringWrapper sourcestr);
    public delegate void MEMORY_FREE_CALLBACK(IntPtr ptr, MEMORY_TYPE type, StringWrapper sourcestr);
    public delegate RESULT DEBUG_CALLBACK(DEBUG_FLAGS flags, string file, int line, string func, string message);
    public delegate RESULT CHANNEL_CALLBACK(IntPtr channelraw, CHANNELCONTROL_TYPE controltype, CHANNELCONTROL_CALLBACK_TYPE type, IntPtr commanddata1, IntPtr commanddata2);

    public struct VECTOR
    {
        public float x, y, z;
    }

    public struct ADVANCEDSETTINGS
    {
        public int cbSize, maxMPEGCodecs, maxADPCMCodecs, maxXMACodecs, maxVorbisCodecs, maxAT9Codecs, maxFADPCMCodecs, maxPCMCodecs;
        public int ASIONumChannels;
        public IntPtr ASIOChannelList, ASIOSpeakerList;
        public float HRTFMinAngle, HRTFMaxAngle, HRTFFreq, vol0virtualvol;
        public uint defaultDecodeBufferSize;
        public ushort profilePort;
        public uint geometryMaxFadeTime;
        public float distanceFilterCenterFreq;
        public int reverb3Dinstance, DSPBufferPoolSize;
        public uint stackSizeStream, stackSizeNonBlocking, stackSizeMixer;
        public DSP_RESAMPLER resamplerMethod;
        public uint commandQueueSize, randomSeed;
    }

    public struct ASYNCREADINFO
    {
        public IntPtr handle;
        public uint offset, sizebytes;
        public int priority;
        public IntPtr userdata, buffer;
        public uint bytesread;
        public ASYNCREADINFO_DONE_CALLBACK done;
    }

    public struct CREATESOUNDEXINFO
    {
        public int cbsize;
        public uint length, fileoffset;
        public int numchannels, defaultfrequency;
        public SOUND_FORMAT format;
        public uint decodebuffersize;
        public int initialsubsound, numsubsounds;
        public IntPtr inclusionlist;
        public int inclusionlistnum;
        public SOUND_PCMREADCALLBACK pcmreadcallback;
        public SOUND_PCMSETPOSCALLBACK pcmsetposcallback;
        public SOUND_NONBLOCKCALLBACK nonblockcallback;
        public IntPtr dlsname, encryptionkey;
        public int maxpolyphony;
        public IntPtr userdata;
        public SOUND_TYPE suggestedsoundtype;
        public FILE_OPENCALLBACK fileuseropen;
        public FILE_CLOSECALLBACK fileuserclose;
        public FILE_READCALLBACK fileuserread;
        public FILE_SEEKCALLBACK fileuserseek;
        public FILE_ASYNCREADCALLBACK fileuserasyncread;
        public FILE_ASYNCCANCELCALLBACK fileuserasynccancel;
        public IntPtr fileuserdata;
        public CHANNELORDER channelorder;
        public CHANNELMASK channelmask;
        public IntPtr initialsoundgroup;
        public uint initialseekposition;
        public TIMEUNIT initialseekpostype;
        public int ignoresetfilesystem;
        public uint audioqueuepolicy, minmidigranularity;
        public int nonblockthreadid;
    }

    public struct ERRORCALLBACK_INFO
    {
        public RESULT result;
        public ERRORCALLBACK_INSTANCETYPE instancetype;
        public IntPtr instance;
        public string functionname, functionparams;
    }

    public struct REVERB_PROPERTIES
    {
        public float DecayTime, EarlyDelay, LateDelay, HFReference, HFDecayRatio, Diffusion, Density,
            LowShelfFrequency, LowShelfGain, HighCut, EarlyLateMix, WetLevel;

        public REVERB_PROPERTIES(float decayTime, float earlyDelay, float lateDelay, float hfReference, float hfDecayRatio,
            float diffusion, float density, float lowShelfFrequency, float lowShelfGain, float highCut,
            float earlyLateMix, float wetLevel)
        {
            DecayTime = decayTime; EarlyDelay = earlyDelay; LateDelay = lateDelay; HFReference = hfReference;
            HFDecayRatio = hfDecayRatio; Diffusion = diffusion; Density = density; LowShelfFrequency = lowShelfFrequency;
            LowShelfGain = lowShelfGain; HighCut = highCut; EarlyLateMix = earlyLateMix; WetLevel = wetLevel;
        }
    }

    public struct TAG
    {
        public TAGTYPE type;
        public TAGDATATYPE datatype;
        public string name;
        public IntPtr data;
        public uint datalen;
        public bool updated;
    }

    public struct CHANNELCONTROL_DSP_INDEX
    {
    }

    public struct PORT_INDEX
    {
    }

    public struct DSP_DESCRIPTION
    {
    }

    public struct DSP_PARAMETER_DESC
    {
    }

    public class DSP_METERING_INFO
    {
    }

    /// <summary>
    /// Empty in this stub, unlike FMOD, where CONSTANTS holds limits such as the maximum channel
    /// width and listener count.
    /// </summary>
    public class CONSTANTS
    {
    }

    public class VERSION
    {
        /// <summary>
        /// A fixed value in this stub. In FMOD this constant matches the version of the wrapped
        /// native library.
        /// </summary>
        public const int number = 0x00010000;
        public const string dll = "fmod";
    }

    public class Factory
    {
        /// <summary>
        /// Creates no native system. FMOD allocates a low-level system that must be initialized and
        /// later released, while the handle here backs nothing.
        /// </summary>
        public static RESULT System_Create(out System system) { system = new System(HandleBase.NextRaw()); return RESULT.OK; }
    }

    public class Memory
    {
        public static RESULT Initialize(IntPtr poolmem, int poollen, MEMORY_ALLOC_CALLBACK useralloc, MEMORY_REALLOC_CALLBACK userrealloc, MEMORY_FREE_CALLBACK userfree, MEMORY_TYPE memtypeflags) { return RESULT.OK; }
        public static RESULT GetStats(out int currentalloced, out int maxalloced) { return GetStats(out currentalloced, out maxalloced, false); }
        /// <summary>
        /// Always reports zero, while FMOD reports the bytes actually allocated so far and the
        /// peak.
        /// </summary>
        public static RESULT GetStats(out int currentalloced, out int maxalloced, bool blocking) { currentalloced = 0; maxalloced = 0; return RESULT.OK; }
    }

    public class Debug
    {
        /// <summary>
        /// Ignores every argument and never invokes the callback. FMOD's logging build writes
        /// messages to the TTY, a file or the callback, as the mode selects.
        /// </summary>
        public static RESULT Initialize(DEBUG_FLAGS flags, DEBUG_MODE mode, DEBUG_CALLBACK callback, string filename) { return RESULT.OK; }
    }

    /// <summary>The reverb presets. With no audio engine every preset is the zeroed property set.</summary>
    public class PRESET
    {
        public static REVERB_PROPERTIES OFF() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES GENERIC() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES PADDEDCELL() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES ROOM() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES BATHROOM() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES LIVINGROOM() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES STONEROOM() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES AUDITORIUM() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES CONCERTHALL() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES CAVE() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES ARENA() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES HANGAR() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES CARPETTEDHALLWAY() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES HALLWAY() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES STONECORRIDOR() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES ALLEY() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES FOREST() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES CITY() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES MOUNTAINS() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES QUARRY() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES PLAIN() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES PARKINGLOT() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES SEWERPIPE() { return new REVERB_PROPERTIES(); }
        public static REVERB_PROPERTIES UNDERWATER() { return new REVERB_PROPERTIES(); }
    }
}
