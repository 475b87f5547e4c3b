// Stand-in for FMOD Studio's C# API (namespace FMOD.Studio): the enums, value types, callback delegates and
// handle classes (System, Bank, Bus, EventDescription, EventInstance, VCA, CommandReplay) with the members
// src's tolua wraps and FMODEventCallback name. A plain stand-in: no audio and no banks are read. Every call
// does nothing and returns RESULT.OK; out values are their defaults, except out handles (new handle objects),
// out arrays (empty), out strings ("") and loading states (LOADED).
using System;

namespace FMOD.Studio
{
    [Flags]
    public enum SYSTEM_CALLBACK_TYPE : uint
    {
    }

    [Flags]
    public enum LOAD_BANK_FLAGS : uint { NORMAL = 0, NONBLOCKING = 0x1, DECOMPRESS_SAMPLES = 0x2 }

    [Flags]
    public enum INITFLAGS : uint { NORMAL = 0, LIVEUPDATE = 0x1, ALLOW_MISSING_PLUGINS = 0x2, SYNCHRONOUS_UPDATE = 0x4, DEFERRED_CALLBACKS = 0x8 }

    [Flags]
    public enum COMMANDCAPTURE_FLAGS : uint { NORMAL = 0, FILEFLUSH = 0x1, SKIP_INITIAL_STATE = 0x2 }

    [Flags]
    public enum COMMANDREPLAY_FLAGS : uint { NORMAL = 0, SKIP_CLEANUP = 0x1 }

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

    public enum EVENT_PROPERTY { CHANNELPRIORITY, SCHEDULE_DELAY, SCHEDULE_LOOKAHEAD, MINIMUM_DISTANCE, MAXIMUM_DISTANCE }

    public enum INSTANCETYPE { NONE, SYSTEM, EVENTDESCRIPTION, EVENTINSTANCE, PARAMETERINSTANCE, CUEINSTANCE, BUS, VCA, BANK, COMMANDREPLAY }

    public enum LOADING_STATE { UNLOADING, UNLOADED, LOADING, LOADED, ERROR }

    public enum PARAMETER_TYPE
    {
        GAME_CONTROLLED, AUTOMATIC_DISTANCE, AUTOMATIC_EVENT_CONE_ANGLE, AUTOMATIC_EVENT_ORIENTATION,
        AUTOMATIC_DIRECTION, AUTOMATIC_ELEVATION, AUTOMATIC_LISTENER_ORIENTATION,
    }

    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    public enum USER_PROPERTY_TYPE { INTEGER, BOOLEAN, FLOAT, STRING }

    /// <summary>
    /// STOP_MODE has no members in this stub. FMOD Studio's enum has ALLOWFADEOUT and IMMEDIATE, so
    /// here only the default value can be passed, and stopAllEvents ignores it anyway.
    /// </summary>
    public enum STOP_MODE
    {
    }

    public delegate RESULT SYSTEM_CALLBACK(IntPtr system, SYSTEM_CALLBACK_TYPE type, IntPtr parameters, IntPtr userdata);
    public delegate RESULT EVENT_CALLBACK(EVENT_CALLBACK_TYPE type, IntPtr eventInstance, IntPtr parameters);
    public delegate RESULT COMMANDREPLAY_FRAME_CALLBACK(IntPtr replay, int commandIndex, float currentTime, IntPtr userdata);
    public delegate RESULT COMMANDREPLAY_LOAD_BANK_CALLBACK(IntPtr replay, Guid guid, StringWrapper bankFilename, LOAD_BANK_FLAGS flags, IntPtr bank, IntPtr userdata);
    public delegate RESULT COMMANDREPLAY_CREATE_INSTANCE_CALLBACK(IntPtr replay, IntPtr eventDescription, IntPtr originalHandle, IntPtr instance, IntPtr userdata);

    public struct ADVANCEDSETTINGS
    {
        public int cbSize, commandQueueSize, handleInitialSize, studioUpdatePeriod;
    }

    /// <summary>
    /// Empty in this stub, unlike FMOD Studio, where ATTRIBUTES_3D holds position, velocity,
    /// forward and up vectors. The listener calls here hand back the default and drop what is set.
    /// </summary>
    public struct ATTRIBUTES_3D
    {
    }

    public struct BANK_INFO
    {
        public int size;
        public IntPtr userData;
        public int userDataLength;
        public FILE_OPENCALLBACK openCallback;
        public FILE_CLOSECALLBACK closeCallback;
        public FILE_READCALLBACK readCallback;
        public FILE_SEEKCALLBACK seekCallback;
    }

    public struct BUFFER_INFO
    {
        public int currentUsage, peakUsage, capacity, stallCount;
        public float stallTime;
    }

    public struct BUFFER_USAGE
    {
        public BUFFER_INFO studioCommandQueue, studioHandle;
    }

    public struct COMMAND_INFO
    {
        public string commandName;
        public int parentCommandIndex, frameNumber;
        public float frameTime;
        public INSTANCETYPE instanceType, outputType;
        public uint instanceHandle, outputHandle;
    }

    public struct CPU_USAGE
    {
        public float dspUsage, streamUsage, geometryUsage, updateUsage, studioUsage;
    }

    public struct PARAMETER_DESCRIPTION
    {
        public string name;
        public float minimum, maximum;
        public PARAMETER_TYPE type;
    }

    public struct TIMELINE_BEAT_PROPERTIES
    {
        public int bar, beat, position;
        public float tempo;
        public int timeSignatureUpper, timeSignatureLower;
    }

    public struct TIMELINE_MARKER_PROPERTIES
    {
        public IntPtr name;
        public int position;
    }

    public struct USER_PROPERTY
    {
        public string name;
        public USER_PROPERTY_TYPE type;
        public int intValue;
        public bool boolValue;
        public float floatValue;
        public string stringValue;
    }

    public class SOUND_INFO
    {
    }

    public class Util
    {
        /// <summary>Reads a GUID written as text ("{xxxxxxxx-xxxx-...}" or without braces).</summary>
        public static RESULT ParseID(string idString, out Guid id) { return Guid.TryParse(idString, out id) ? RESULT.OK : RESULT.ERR_INVALID_PARAM; }
    }

    /// <summary>A handle to a native Studio object. Handles are equal when their raw values are equal.</summary>
    public class HandleBase : FMOD.HandleBase
    {
        public HandleBase(IntPtr newPtr) : base(newPtr) { }
    }

    public class System : HandleBase
    {
        public System(IntPtr raw) : base(raw) { }

        public static RESULT create(out System studiosystem) { studiosystem = new System(NextRaw()); return RESULT.OK; }

        public RESULT setAdvancedSettings(ADVANCEDSETTINGS settings) { return RESULT.OK; }
        public RESULT getAdvancedSettings(out ADVANCEDSETTINGS settings) { settings = default; return RESULT.OK; }
        public RESULT initialize(int maxchannels, INITFLAGS studioFlags, FMOD.INITFLAGS flags, IntPtr extradriverdata) { return RESULT.OK; }
        public RESULT release() { return RESULT.OK; }
        /// <summary>
        /// Does nothing here. In FMOD Studio, update processes queued commands and fires callbacks,
        /// so a callback registered with this stub never runs.
        /// </summary>
        public RESULT update() { return RESULT.OK; }
        public RESULT getLowLevelSystem(out FMOD.System system) { system = new FMOD.System(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// Any path succeeds here and yields a new description. FMOD Studio returns an error for a
        /// path that no loaded bank holds.
        /// </summary>
        public RESULT getEvent(string path, out EventDescription _event) { _event = new EventDescription(NextRaw()); return RESULT.OK; }
        public RESULT getBus(string path, out Bus bus) { bus = new Bus(NextRaw()); return RESULT.OK; }
        public RESULT getVCA(string path, out VCA vca) { vca = new VCA(NextRaw()); return RESULT.OK; }
        public RESULT getBank(string path, out Bank bank) { bank = new Bank(NextRaw()); return RESULT.OK; }
        public RESULT getEventByID(Guid guid, out EventDescription _event) { _event = new EventDescription(NextRaw()); return RESULT.OK; }
        public RESULT getBusByID(Guid guid, out Bus bus) { bus = new Bus(NextRaw()); return RESULT.OK; }
        public RESULT getVCAByID(Guid guid, out VCA vca) { vca = new VCA(NextRaw()); return RESULT.OK; }
        public RESULT getBankByID(Guid guid, out Bank bank) { bank = new Bank(NextRaw()); return RESULT.OK; }
        public RESULT getSoundInfo(string key, out SOUND_INFO info) { info = new SOUND_INFO(); return RESULT.OK; }
        public RESULT lookupID(string path, out Guid guid) { guid = Guid.Empty; return RESULT.OK; }
        public RESULT lookupPath(Guid guid, out string path) { path = ""; return RESULT.OK; }
        public RESULT getNumListeners(out int numlisteners) { numlisteners = 0; return RESULT.OK; }
        public RESULT setNumListeners(int numlisteners) { return RESULT.OK; }
        public RESULT getListenerAttributes(int listener, out ATTRIBUTES_3D attributes) { attributes = default; return RESULT.OK; }
        public RESULT setListenerAttributes(int listener, ATTRIBUTES_3D attributes) { return RESULT.OK; }
        /// <summary>
        /// Reads no file and succeeds for any name, unlike FMOD Studio, which fails on a missing or
        /// bad bank file. After a load, getBankCount and getBankList still report no banks.
        /// </summary>
        public RESULT loadBankFile(string name, LOAD_BANK_FLAGS flags, out Bank bank) { bank = new Bank(NextRaw()); return RESULT.OK; }
        public RESULT loadBankMemory(byte[] buffer, LOAD_BANK_FLAGS flags, out Bank bank) { bank = new Bank(NextRaw()); return RESULT.OK; }
        public RESULT loadBankCustom(BANK_INFO info, LOAD_BANK_FLAGS flags, out Bank bank) { bank = new Bank(NextRaw()); return RESULT.OK; }
        public RESULT unloadAll() { return RESULT.OK; }
        public RESULT flushCommands() { return RESULT.OK; }
        public RESULT startCommandCapture(string path, COMMANDCAPTURE_FLAGS flags) { return RESULT.OK; }
        public RESULT stopCommandCapture() { return RESULT.OK; }
        public RESULT loadCommandReplay(string path, COMMANDREPLAY_FLAGS flags, out CommandReplay replay) { replay = new CommandReplay(NextRaw()); return RESULT.OK; }
        public RESULT getBankCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getBankList(out Bank[] array) { array = new Bank[0]; return RESULT.OK; }
        public RESULT getCPUUsage(out CPU_USAGE usage) { usage = default; return RESULT.OK; }
        public RESULT getBufferUsage(out BUFFER_USAGE usage) { usage = default; return RESULT.OK; }
        public RESULT resetBufferUsage() { return RESULT.OK; }
        public RESULT setCallback(SYSTEM_CALLBACK callback, SYSTEM_CALLBACK_TYPE callbackmask) { return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class EventDescription : HandleBase
    {
        public EventDescription(IntPtr raw) : base(raw) { }

        public RESULT getID(out Guid id) { id = Guid.Empty; return RESULT.OK; }
        public RESULT getPath(out string path) { path = ""; return RESULT.OK; }
        public RESULT getParameterCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getParameterByIndex(int index, out PARAMETER_DESCRIPTION parameter) { parameter = default; return RESULT.OK; }
        public RESULT getParameter(string name, out PARAMETER_DESCRIPTION parameter) { parameter = default; return RESULT.OK; }
        public RESULT getUserPropertyCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getUserPropertyByIndex(int index, out USER_PROPERTY property) { property = default; return RESULT.OK; }
        public RESULT getUserProperty(string name, out USER_PROPERTY property) { property = default; return RESULT.OK; }
        public RESULT getLength(out int length) { length = 0; return RESULT.OK; }
        public RESULT getMinimumDistance(out float distance) { distance = 0; return RESULT.OK; }
        public RESULT getMaximumDistance(out float distance) { distance = 0; return RESULT.OK; }
        public RESULT isOneshot(out bool oneshot) { oneshot = false; return RESULT.OK; }
        public RESULT isStream(out bool isStream) { isStream = false; return RESULT.OK; }
        public RESULT is3D(out bool is3D) { is3D = false; return RESULT.OK; }
        public RESULT createInstance(out EventInstance instance) { instance = new EventInstance(NextRaw()); return RESULT.OK; }
        public RESULT getInstanceCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getInstanceList(out EventInstance[] array) { array = new EventInstance[0]; return RESULT.OK; }
        public RESULT loadSampleData() { return RESULT.OK; }
        public RESULT unloadSampleData() { return RESULT.OK; }
        /// <summary>
        /// Reports LOADED even when loadSampleData was never called. FMOD Studio reports the actual
        /// state, such as UNLOADED before loading.
        /// </summary>
        public RESULT getSampleLoadingState(out LOADING_STATE state) { state = LOADING_STATE.LOADED; return RESULT.OK; }
        public RESULT releaseAllInstances() { return RESULT.OK; }
        public RESULT setCallback(EVENT_CALLBACK callback, EVENT_CALLBACK_TYPE callbackmask) { return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class EventInstance : HandleBase
    {
        /// <summary>
        /// This stub gives EventInstance no methods, only the constructor. FMOD Studio's
        /// EventInstance has start, stop, parameter and 3D calls.
        /// </summary>
        public EventInstance(IntPtr raw) : base(raw) { }
    }

    public class Bus : HandleBase
    {
        public Bus(IntPtr raw) : base(raw) { }

        public RESULT getID(out Guid id) { id = Guid.Empty; return RESULT.OK; }
        public RESULT getPath(out string path) { path = ""; return RESULT.OK; }
        public RESULT getFaderLevel(out float volume) { volume = 0; return RESULT.OK; }
        public RESULT setFaderLevel(float volume) { return RESULT.OK; }
        public RESULT getPaused(out bool paused) { paused = false; return RESULT.OK; }
        public RESULT setPaused(bool paused) { return RESULT.OK; }
        public RESULT getMute(out bool mute) { mute = false; return RESULT.OK; }
        public RESULT setMute(bool mute) { return RESULT.OK; }
        public RESULT stopAllEvents(STOP_MODE mode) { return RESULT.OK; }
        public RESULT lockChannelGroup() { return RESULT.OK; }
        public RESULT unlockChannelGroup() { return RESULT.OK; }
        public RESULT getChannelGroup(out ChannelGroup group) { group = new ChannelGroup(NextRaw()); return RESULT.OK; }
    }

    public class VCA : HandleBase
    {
        /// <summary>
        /// This stub gives VCA no methods, only the constructor. FMOD Studio's VCA has calls to
        /// read and set its volume.
        /// </summary>
        public VCA(IntPtr raw) : base(raw) { }
    }

    public class Bank : HandleBase
    {
        public Bank(IntPtr raw) : base(raw) { }

        public RESULT getID(out Guid id) { id = Guid.Empty; return RESULT.OK; }
        public RESULT getPath(out string path) { path = ""; return RESULT.OK; }
        public RESULT unload() { return RESULT.OK; }
        public RESULT loadSampleData() { return RESULT.OK; }
        public RESULT unloadSampleData() { return RESULT.OK; }
        public RESULT getLoadingState(out LOADING_STATE state) { state = LOADING_STATE.LOADED; return RESULT.OK; }
        public RESULT getSampleLoadingState(out LOADING_STATE state) { state = LOADING_STATE.LOADED; return RESULT.OK; }
        public RESULT getStringCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getStringInfo(int index, out Guid id, out string path) { id = Guid.Empty; path = ""; return RESULT.OK; }
        public RESULT getEventCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getEventList(out EventDescription[] array) { array = new EventDescription[0]; return RESULT.OK; }
        public RESULT getBusCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getBusList(out Bus[] array) { array = new Bus[0]; return RESULT.OK; }
        public RESULT getVCACount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getVCAList(out VCA[] array) { array = new VCA[0]; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class CommandReplay : HandleBase
    {
        public CommandReplay(IntPtr raw) : base(raw) { }

        public RESULT getSystem(out System system) { system = new System(NextRaw()); return RESULT.OK; }
        public RESULT getLength(out float totalTime) { totalTime = 0; return RESULT.OK; }
        public RESULT getCommandCount(out int count) { count = 0; return RESULT.OK; }
        public RESULT getCommandInfo(int commandIndex, out COMMAND_INFO info) { info = default; return RESULT.OK; }
        public RESULT getCommandString(int commandIndex, out string description) { description = ""; return RESULT.OK; }
        public RESULT getCommandAtTime(float time, out int commandIndex) { commandIndex = 0; return RESULT.OK; }
        public RESULT setBankPath(string bankPath) { return RESULT.OK; }
        public RESULT start() { return RESULT.OK; }
        public RESULT stop() { return RESULT.OK; }
        public RESULT seekToTime(float time) { return RESULT.OK; }
        public RESULT seekToCommand(int commandIndex) { return RESULT.OK; }
        public RESULT getPaused(out bool paused) { paused = false; return RESULT.OK; }
        public RESULT setPaused(bool paused) { return RESULT.OK; }
        /// <summary>
        /// Reports STOPPED even after start. FMOD Studio reports PLAYING while a replay runs.
        /// </summary>
        public RESULT getPlaybackState(out PLAYBACK_STATE state) { state = PLAYBACK_STATE.STOPPED; return RESULT.OK; }
        public RESULT getCurrentCommand(out int commandIndex, out float currentTime) { commandIndex = 0; currentTime = 0; return RESULT.OK; }
        public RESULT release() { return RESULT.OK; }
        public RESULT setFrameCallback(COMMANDREPLAY_FRAME_CALLBACK callback) { return RESULT.OK; }
        public RESULT setLoadBankCallback(COMMANDREPLAY_LOAD_BANK_CALLBACK callback) { return RESULT.OK; }
        public RESULT setCreateInstanceCallback(COMMANDREPLAY_CREATE_INSTANCE_CALLBACK callback) { return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }
}
